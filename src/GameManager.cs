/*
 * Scene controller reached through a static Instance. It handles the round's win and lose panels,
 * pop-ups, shield and bankruptcy, and ad calls. Awake keeps the first instance and categorises.
 * Start finds the ad manager, requests an interstitial and hides the banner, and OnDestroy shows
 * the banner again. SetWin and SetLose toggle their flags, show their panel only when the flag
 * turns on while the panel is hidden, and pause the timer on every call. A loss subtracts the lose
 * score from the first player's shown score, with a floor of zero. The result is saved as gold
 * while a tween counts the display down.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

	private GoogleMobileAdsManager googleAds;
	private static GameManager gameManager;
	private float _currentScore;
	/// <summary>
	/// Stays -1 until a loss sets it.
	/// </summary>
	private float _afterMinusScore = -1;
	public Category category;
	public Pointer pointer;
    public Image image;
	public GameObject socialPanel;
	public GameObject winPanel;
	public GameObject losePanel;
	public GameObject buyShieldDialog;
	public GameObject popUp;
	public Text popUpText;
	public AudioClip guessWrongSound;
	public AudioClip guessCorrectSound;
	public Timer timer;
    public Image avatarImage;
    public Text playerNameText;
	public Text gameOverScoreText;
	public Text winGameText;

	public bool win;
	public bool lose;
	public bool jackpot;
	public bool bonusShield;

	public GameObject shieldFX;
	public Transform shieldTransform;

	private void Awake()
	{
		// Only the first instance is assigned, so Instance keeps returning that one.
		if(gameManager == null){
			gameManager = this;
		}
		category.Categorize();
	}

	void OnDestroy(){
		// googleAds is assigned in Start, so this call relies on Start having run.
		googleAds.ShowBanner();
		Debug.Log ("Admob___show the banner");
	}
	// Use this for initialization
	void Start () {
		googleAds = GameObject.Find ("AdmobManager").GetComponent<GoogleMobileAdsManager>();
		googleAds.DestroyInterstitial_cat ();
		googleAds.RequestInterstitial();
		Debug.Log ("Admob____request game interstitial");
		googleAds.HideBanner();
		Debug.Log ("Admob____Hiding the banner");
    }

	public void DisplayAds(){
		googleAds.ShowInterstitial ();
	}
	
	
	public static GameManager Instance(){
		return gameManager;
	}

	public void SetWin(){
		// Toggles rather than sets, so a second call turns win off again. The panel opens only on
		// the call that turns it on.
		win = !win;

		if (win && !winPanel.activeInHierarchy) {
			winPanel.SetActive (win);
			winPanel.GetComponent<AudioSource>().Play();
			avatarImage.sprite = (Sprite)Resources.Load("Win_Scene/" + AvatarNavigation.selectedAvatar, typeof(Sprite));
			playerNameText.text = nameselect.player1_name;
			// A jackpot win adds the jackpot score to the text. The flag is then cleared so the
			// next win does not repeat it.
			if(jackpot)
				winGameText.text = "YOU WIN $"+ Category.winScore + " + $" + Category.jackpotScore + "(JACKPOT)";
			else
                winGameText.text = "YOU WIN $" + Category.winScore;
			Debug.Log(Category.winScore);
			GameManager.Instance().jackpot = false;
		}

		timer.SetPauseTimer (true);
	}

	public void SetLose(){
		lose = !lose;
		if (lose && !losePanel.activeInHierarchy) {
			losePanel.SetActive (lose);
			losePanel.GetComponent<AudioSource>().Play();
			// Example: a shown score of 500 and a lose score of 200 give 300. With a lose score of
			// 600, the result is 0 rather than -100.
			_currentScore = float.Parse(Player.allPlayersScore[0].text);
			if(_currentScore > Category.loseScore)
			{
				_afterMinusScore = float.Parse(Player.allPlayersScore[0].text) - Category.loseScore;
			}
			else{
				_afterMinusScore = 0;
			}
			// The tween reads _currentScore and _afterMinusScore, so both must be set before this
			// call.
			RefreshGold();
			PlayerPrefs.SetFloat ("gold", _afterMinusScore);
            // GameUI.gold is updated to mirror the newly saved value.
            GameUI.gold = PlayerPrefs.GetFloat("gold");
			GameManager.Instance().jackpot = false;
		}
		
		timer.SetPauseTimer (true);
	}

    void FixedUpdate() 
    { 
    }

    void UpdateScoreText(float gold)
    {
		// Truncates to an integer with group separators; for example, 1234.7 shows as 1,234 in an
		// English culture.
		gameOverScoreText.text = ((int)gold).ToString("n0");

    }

	public void RefreshGold()
	{
		// iTween calls UpdateScoreText by name on every step during 0.75 seconds.
		Hashtable ht = iTween.Hash("from", _currentScore, "to", _afterMinusScore, "time", 0.75f, "onupdate", "UpdateScoreText");
		iTween.ValueTo(gameObject, ht);
	}

	public void PopUp(string text,string state)
	{
		popUpText.text = text;

		if (!popUp.activeInHierarchy)
		{
			popUp.SetActive(true);
		}else{
			// If the pop-up is already open, only its text is replaced and its PopUp component is
			// scaled back with state.
			popUp.GetComponent<PopUp>().ScaleBackToOri(state);
		}
	}

	public void EnablePanel(string panelName)
	{
		switch (panelName)
		{
			case "BuyShield":
				buyShieldDialog.SetActive (true);
			timer.SetPauseTimer(true);
			break;
		}
	}

	public void Bankgrupt(){
		// Only player 0 with a stored shield count above zero gets the shield effect. In that case
		// the bankruptcy is delayed by 1 second and the inventory refreshes with 1.03.
		if(Player.currentPlayer == 0 && PlayerPrefs.GetInt("shield") > 0){
			Debug.Log("have shield");
			Instantiate(shieldFX,shieldTransform.position,Quaternion.identity);

			Invoke("ProcessBankgrupt",1f);

			Inventory.Instance().Refresh(1.03f);

		}else{
			Debug.Log("Process Bankgrupt");
			ProcessBankgrupt();
			Inventory.Instance().Refresh();
		}
	}

	/// <summary>
	/// Only "ExitBeforeProcessBankgrupt" has an effect. It processes the bankruptcy at once, with
	/// no shield check.
	/// </summary>
	public void Bankgrupt(string action){
		switch (action)
		{
		case "ExitBeforeProcessBankgrupt":
			Debug.Log("Process Bankgrupt");
			ProcessBankgrupt();
			Inventory.Instance().Refresh();
		break;
		}
	}

	void ProcessBankgrupt(){
		pointer.Bankgrupt();
	}
}
