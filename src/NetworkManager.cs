/*
 * Runs a connectivity check for the guest button, showing the device activity indicator while
 * InternetChecker reports checking and hiding it once a result arrives. Both results only stop the
 * indicator and log. InternetChecker must sit on the same GameObject.
 */
using UnityEngine;

public class NetworkManager : MonoBehaviour {
	InternetChecker internetChecker;
	bool checking;


	// Use this for initialization
	void Start () {
		internetChecker = GetComponent<InternetChecker>();
		internetChecker.OnInternetCheckerStatus += onInternetCheckerStatusHandler;
	}
	
	public void onGuestClicked()
	{
		internetChecker.checkInternetConnectivity();
	}

	void onInternetCheckerStatusHandler(object sender, InternetCheckerArgs e)
	{
		switch(e.EventType)
		{
		case INTERNET_STATUS.CHECKING:
			onCheckingInternet();
			break;
		case INTERNET_STATUS.INTERNET_AVAILABLE:
			onGuestLogin();
			break;
		case INTERNET_STATUS.INTERNET_UNAVAILABLE:
			onNoInternetAlert();
			break;
		}		
	}

	private void onCheckingInternet()
	{
		Debug.Log("Checking Internet");
		// The checking flag keeps repeated CHECKING events from restarting the indicator.
		if (!checking) {
			Handheld.StartActivityIndicator(); 
			
			checking = true;
		}
	}

	private void onGuestLogin()
	{
		Debug.Log("Internet Available");
		Handheld.StopActivityIndicator ();
		checking = false;
	}

	private void onNoInternetAlert()
	{
		Debug.Log("NoInternet");
		Handheld.StopActivityIndicator ();
		checking = false;
	}
}
