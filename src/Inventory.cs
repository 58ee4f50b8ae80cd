/*
 * Keeps the player's gold, shield count and level-unlock flags in PlayerPrefs and runs in-app
 * purchases through Unibill as a scene-surviving singleton. A purchase starts in InitPurchase,
 * which sets a busy flag, stores the product id in a static field and asks the InternetChecker on
 * the same GameObject for connectivity. The checker's status handler then shows a spinner, starts
 * the Unibill purchase, or opens the network panel. Unibill callbacks subscribed in Start credit
 * the bought goods, run any pending "shield" action and clear the busy flag. Listeners of the
 * static OnRefreshed event are told after gold or shield credits.
 */
using UnityEngine;
using System.IO;
using Unibill;
using Unibill.Impl;
using UnityEngine.UI;

public class Inventory : MonoBehaviour {
	
	/// <summary>
	/// Pending follow-up set through SetAction; only "shield" is acted on after a successful
	/// purchase, and a failed or cancelled single-shield purchase clears it.
	/// </summary>
	public string action = string.Empty;
	/// <summary>
	/// Static so the id recorded by InitPurchase is still there when onPurchaseItem runs after the
	/// connectivity check finishes.
	/// </summary>
	private static string item = string.Empty;
	public Text goldText;
	/// <summary>
	/// Balance read just before the most recent AddGold credit was written.
	/// </summary>
	public float oldGold;
	/// <summary>
	/// The one instance Awake keeps; Instance() hands it out.
	/// </summary>
	static Inventory inventory;
	public delegate void RefreshAction ();
	/// <summary>
	/// Raised after AddGold, AddShield and Refresh; each raise checks for null first because the
	/// event is null while nothing is subscribed.
	/// </summary>
	public static event RefreshAction OnRefreshed;
	int selectedItemIndex;
	PurchasableItem[] items;
	private InternetChecker internetChecker;
	bool checking;
	/// <summary>
	/// True from InitPurchase until a purchase completes, fails, is cancelled or no internet is
	/// found; while it is true, further InitPurchase calls are ignored.
	/// </summary>
	bool iapPress = false;

	/// <summary>
	/// The first instance survives scene loads; any later copy destroys its whole GameObject, so
	/// one Inventory handles every purchase callback.
	/// </summary>
	void Awake () {
		if (inventory != null && inventory != this) {
			Destroy (this.gameObject);
		}	
		else{
			inventory = this;
			DontDestroyOnLoad(this.gameObject);
		}
	}
	
	public static Inventory Instance()
	{
		return inventory;
	}

	/// <summary>
	/// Example: with 500 stored, AddGold(10000) sets oldGold to 500 and "gold" to 10500; a missing
	/// key counts as 0.
	/// </summary>
	public void AddGold(float  newGold)
	{				
		oldGold = PlayerPrefs.GetFloat ("gold", 0);
		PlayerPrefs.SetFloat("gold", PlayerPrefs.GetFloat("gold", 0) + newGold);

		if(OnRefreshed != null)
			OnRefreshed();
    }
	
	public void AddShield(int shieldCount)
	{
		// GetInt without a default returns 0 when "shield" has never been saved, so the first
		// credit starts from zero.
		PlayerPrefs.SetInt("shield",  PlayerPrefs.GetInt("shield") + shieldCount);
		
		if(OnRefreshed != null)
			OnRefreshed();
	}
	
	/// <summary>
	/// Removes one shield but never goes below zero: with 0 stored, the result -1 is written back
	/// as 0. Unlike the credits, it does not raise OnRefreshed.
	/// </summary>
	public void MinusShield()
	{
		int shieldCount = PlayerPrefs.GetInt("shield", 0) - 1;
		if(shieldCount < 0)
		{
			PlayerPrefs.SetInt("shield", 0);
		}
		else
		{
			PlayerPrefs.SetInt("shield",  shieldCount);
		}
	}
	
	public void UnlockAllLevel()
	{
		PlayerPrefs.SetInt ("1Unlock", 1);
		PlayerPrefs.SetInt ("2Unlock", 1);
		PlayerPrefs.SetInt ("3Unlock", 1);
		PlayerPrefs.SetInt ("4Unlock", 1);
		PlayerPrefs.SetInt ("5Unlock", 1);
		PlayerPrefs.SetInt ("6Unlock", 1);
		PlayerPrefs.SetInt ("7Unlock", 1);
		PlayerPrefs.SetInt ("8Unlock", 1);
		PlayerPrefs.SetInt ("9Unlock", 1);
		PlayerPrefs.SetInt ("10Unlock", 1);
		PlayerPrefs.SetInt ("11Unlock", 1);
		PlayerPrefs.SetInt ("12Unlock", 1);
		PlayerPrefs.SetInt ("13Unlock", 1);
		PlayerPrefs.SetInt ("14Unlock", 1);
		PlayerPrefs.SetInt ("15Unlock", 1);
		
		// When the category scene is open, its CategoryManager is also told through its own
		// UnlockAllLevel.
		if(Application.loadedLevelName == "CategoryScene")
		{
			CategoryManager.Instance().UnlockAllLevel();
		}
	}
	
	/// <summary>
	/// Works through Instance() so the busy flag and checker of the kept singleton are used
	/// whichever instance is called; the actual Unibill purchase starts later in onPurchaseItem.
	/// </summary>
	public void InitPurchase(string itemId)
	{
		if (!Inventory.Instance().iapPress) {
			Inventory.Instance ().iapPress = true;
			Inventory.Instance().internetChecker.checkInternetConnectivity();
			item = itemId;
		}
	}
	
	public void RestorePurchase()
	{
		Unibiller.restoreTransactions();
	}

	public void SetAction(string act)
	{
		Inventory.Instance().action = act;
	}
	
	// Use this for initialization
	void Start () {
		// InternetChecker must sit on this same GameObject; otherwise GetComponent returns null
		// and the subscription below throws.
		internetChecker = GetComponent<InternetChecker>();
		internetChecker.OnInternetCheckerStatus += onInternetCheckerStatusHandler;

		// Without the Unibill inventory resource the object is deactivated and the return skips
		// every Unibill subscription and Initialise.
		if(Resources.Load("unibillInventory.json") == null) {
			Debug.LogError("You must define your purchasable inventory within the inventory editor!");
			gameObject.SetActive(false);
			return;
		}
		
		// In order to catch events from Unibill, we must subscribe to onBillerReady.
		Unibiller.onBillerReady += onBillerReady;
		// All handlers are attached before Initialise so no Unibill event is missed; OnDisable
		// detaches these six.
		Unibiller.onTransactionsRestored += onTransactionsRestored;
		Unibiller.onPurchaseCancelled += onCancelled;
		Unibiller.onPurchaseFailed += onFailed;
		Unibiller.onPurchaseCompleteEvent += onPurchased;
		Unibiller.onPurchaseDeferred += onDeferred;
		
		// Receive events from synchronous product image downloads.
		// We must establish these event handlers immediately, in case the
		// download completes straight away.
		Unibiller.onDownloadProgressedEvent += (string item, int progress) => {
			Debug.Log(item + " " + progress);
		};
		Unibiller.onDownloadFailedEvent += (arg1, arg2) => {
			Debug.LogError(arg2);
		};
		// Logs each file in the download directory and prints the text of files ending in "txt"
		// that are under 10000 bytes.
		Unibiller.onDownloadCompletedEventString += (obj, dir) => {
			Debug.Log("Completed download: " + obj);
			// We can examine downloaded assets.
			foreach(var i in new DirectoryInfo(dir).GetFiles()) {
				Debug.Log(i.Name);
				if(i.Name.EndsWith("txt") && i.Length < 10000) {
					Debug.Log(Util.ReadAllText(i.FullName));
				}
			}
		};
		Unibiller.Initialise();
	}

	void OnDisable() {
		Unibiller.onBillerReady -= onBillerReady;
		Unibiller.onTransactionsRestored -= onTransactionsRestored;
		Unibiller.onPurchaseCancelled -= onCancelled;
		Unibiller.onPurchaseFailed -= onFailed;
		Unibiller.onPurchaseCompleteEvent -= onPurchased;
		Unibiller.onPurchaseDeferred -= onDeferred;
	}

	// Raised once Unibill is ready to make purchases.
	// Check Unibiller.Initialised for success or failure.
	private void onBillerReady(UnibillState state) {
		Debug.Log("onBillerReady:" + state);
	}

	// Called after Unibill has checked to see whether there are restored transactions.
	// 'succes' is true if the list of restored transactions is available.
	private void onTransactionsRestored(bool success) {
		Debug.Log("Transactions restored.");
	}
	
	/// <summary>
	/// Credits goods by product id: one or five shields, four gold tiers from 10000 to 1000000, or
	/// the package of 10 shields, 1000000 gold and all 15 level flags. An unrecognised id credits
	/// nothing but still runs the action step and clears the busy flag.
	/// </summary>
	private void onPurchased(PurchaseEvent e) {
		Debug.Log("Purchase OK: " + e.PurchasedItem.Id);
		Debug.Log ("Receipt received: " + !string.IsNullOrEmpty(e.Receipt));
		Debug.Log(string.Format("{0} has now been purchased {1} times.",
		                        e.PurchasedItem.name, Unibiller.GetPurchaseCount(e.PurchasedItem)));
		
		switch (e.PurchasedItem.Id) {
			case "com.drabera.rodafantasijelajah.shield":
				Debug.Log("Buy Shield");
				AddShield(1);
				break;
			case "com.drabera.rodafantasijelajah.shieldx5":
				Debug.Log("Buy Shield x5");
				AddShield(5);
				break;
			case "com.drabera.rodafantasijelajah.goldtier1":
				Debug.Log("Buy goldtier1");
				AddGold(10000);				
				break;
			case "com.drabera.rodafantasijelajah.goldtier2":
				Debug.Log("Buy goldtier2");
				AddGold(150000);	
				break;
			case "com.drabera.rodafantasijelajah.goldtier3":
				Debug.Log("Buy goldtier3");
				AddGold(500000);	
				break;
			case "com.drabera.rodafantasijelajah.goldtier4":
				Debug.Log("Buy goldtier4");				
				AddGold(1000000);	
				break;
			case "com.drabera.rodafantasijelajah.package":
				Debug.Log("Buy package");
				AddShield(10);
				AddGold(1000000);
				UnlockAllLevel();
				break;
		}
		
		// A pending "shield" action calls GameManager's Bankgrupt, clears the action and hides
		// BuyShieldDialog; GameObject.Find only returns active objects, so that dialog must be
		// active here.
		switch(action)
		{							
			case "shield":
				GameManager.Instance().Bankgrupt();
				Inventory.Instance().action = string.Empty;
				Debug.Log("Action " + Inventory.Instance().action);
				GameObject.Find("BuyShieldDialog").SetActive(false);					
			break;
		}
		Inventory.Instance().iapPress = false;
	}

	
	/// <summary>
	/// Only the single-shield product clears a pending "shield" action; the busy flag is cleared
	/// for every product so another purchase can start.
	/// </summary>
	private void onCancelled(PurchasableItem item) {
		switch (item.Id) {
		case "com.drabera.rodafantasijelajah.shield":
			if (Inventory.Instance().action.Equals("shield")) {
				Inventory.Instance().action = string.Empty;
			}		
			break;
		}
		Inventory.Instance().iapPress = false;
	}

	private void onDeferred(PurchasableItem item) {
		Debug.Log ("Purchase deferred blud: " + item.Id);
	}

	/// <summary>
	/// Same handling as a cancellation: the "shield" action is dropped for the single-shield
	/// product and the busy flag is cleared.
	/// </summary>
	private void onFailed(PurchasableItem item) {
		switch (item.Id) {
		case "com.drabera.rodafantasijelajah.shield":
			if (Inventory.Instance().action.Equals("shield")) {
				Inventory.Instance().action = string.Empty;
			}		
			break;
		}
		Inventory.Instance().iapPress = false;
	}
	
	public void Refresh()
	{
		if(OnRefreshed != null)
			OnRefreshed();
	}
	
	/// <summary>
	/// Schedules Refresh by name through Invoke, raising OnRefreshed after t seconds.
	/// </summary>
	public void Refresh(float t)
	{
		Invoke("Refresh", t);
	}

	void onInternetCheckerStatusHandler(object sender, InternetCheckerArgs e)
	{
		switch(e.EventType)
		{
			case INTERNET_STATUS.CHECKING:
				onCheckingInternet();
				break;
			case INTERNET_STATUS.INTERNET_AVAILABLE:
				onPurchaseItem();
				break;
			case INTERNET_STATUS.INTERNET_UNAVAILABLE:
				onNoInternetAlert();
				break;
		}
		
	}
	
	/// <summary>
	/// The checking flag makes sure the spinner is started only once, however many CHECKING events
	/// arrive.
	/// </summary>
	private void onCheckingInternet()
	{
		if (!checking) {
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
			Handheld.StartActivityIndicator();
			checking = true;
		}
	}
	
	private void onPurchaseItem()
	{
		Debug.Log("Internet Available");
		Handheld.StopActivityIndicator ();
		checking = false;
		Debug.Log ("Purchase Pressed................. " + iapPress);
		
		// Buys the id stored by InitPurchase; iapPress stays set until a Unibill callback clears
		// it.
		Unibiller.initiatePurchase(item);
	}
	
	private void onNoInternetAlert()
	{
		Debug.Log ("No Internet");
		Debug.Log ("Action " +Inventory.Instance().action);
		Handheld.StopActivityIndicator ();
		checking = false;
		// Clearing the busy flag lets the player retry; DontRequireReceiver keeps SendMessage
		// quiet if NetworkPanel has no Activate method.
		iapPress = false;
		
		GameObject.Find ("NetworkPanel").SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
	}
}
