/*
 * Static state and controls for spinning the wheel. Start finds the wheel and the spin effect and
 * loads the stored gold. Spin sets moveToCenter and disables the input buttons.
 * EnablePointerAndSpin resets the pointer flags and pushes the wheel with an impulse torque. Gold
 * is stored in PlayerPrefs under "gold", and the static gold field mirrors it.
 */
using UnityEngine;

public class GameUI : MonoBehaviour {
	public float torque;
   public static GameObject MainWheel;
    public static float gold;

    public static bool moveToCenter;
    public static float timer;
    public static bool isSpin;

	public static int currentPrize = 0;

	static GameObject SpinButtonEffect;
	// Use this for initialization
	void Start () {
        MainWheel = GameObject.Find("Main Wheel");
		SpinButtonEffect = GameObject.Find ("SpinButtonEffect");
        GameObject.Find("Message").GetComponent<TextMesh>().text = string.Empty;
        gold = PlayerPrefs.GetFloat("gold", 0);

    }

    public static void ResetVariable()
    {
        moveToCenter = false;
        timer = 0;
        isSpin = false;
    }
	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseDown(){
        // A click always spins in multiplayer, and in single-player only on player 1's turn.
        if (!AI.singlePlayer || AI.player1turn)
        {
		Spin ();
        }
    }

	public static void Spin(){
		Debug.Log ("Spin");
		moveToCenter = true;
		SetClickable.Disable ("Backspace");
		Timer.timerEnabled = false;
		foreach (string vw in ShowAlphabets.vowels) {
			SetClickable.Disable(vw);		
		}
		SetClickable.Disable ("Spin");
		SetClickable.Disable ("Solve");
		SetClickable.Disable ("Enter");
		SetClickable.Disable ("BuyVowel");
		SpinButtonEffect.SetActive (false);
	}

    public static void SaveGoldData()
    {
        PlayerPrefs.SetFloat("gold", gold);
    }
    public static void SaveGoldData(float gold)
    {
        // Adds to the stored total instead of replacing it; for example, 400 stored plus 300 gives
        // 700. The overload without parameters overwrites the store with the static gold.
        PlayerPrefs.SetFloat("gold", PlayerPrefs.GetFloat("gold")+gold);
        GameUI.gold = PlayerPrefs.GetFloat("gold");
    }

    public void EnablePointerAndSpin()
    {
		Pointer.hasRead = false;
		Pointer.firstSpin = false;
        Pointer.spinning = true;
        // The integer Random.Range excludes its maximum, so the torque falls between 61100 and
        // 122199.
        MainWheel.GetComponent<Rigidbody2D>().AddTorque(61100 + UnityEngine.Random.Range(0, 61100), ForceMode2D.Impulse);
    }
}
