/*
 * Reads the result of a spin and drives the turn that follows. Update notices when the wheel has
 * nearly stopped or the turn timer has run out. OnTriggerStay2D then maps the wheel segment under
 * this pointer to a prize or to a small code (1 bankrupt, 2 lose a turn, 4 jackpot, 6 bonus
 * shield, 5 on timeout). AfterTurn acts on that value when it is reached through
 * HasReadAndAfterTurn or the timeout. The static flags spinning, hasRead, firstSpin and hasPlayed
 * gate these steps, are shared with other scripts, and are restored for a new game by
 * ResetVariable.
 */
using System;
using UnityEngine;

public class Pointer : MonoBehaviour
{
	public GameObject[] scoreboards;
	public Category category;
	
	private GameObject MainWheel;
	
	public TextMesh[] scores;
	public TextMesh GameMaster;
	private static GameObject spinButtonEffect;
	
	public static bool firstSpin = true; 	//is it the first time wheel spins
	/// <summary>
	/// Holds either a prize amount or one of the codes 1 to 6 that AfterTurn switches on. Prizes
	/// are at least 100 × CategoryIndex, so with CategoryIndex 1 or more they never equal a code.
	/// </summary>
	public static int score = 0;
	/// <summary>
	/// True while the wheel turns; Update clears it once the wheel slows, which lets
	/// OnTriggerStay2D read the segment.
	/// </summary>
	public static bool spinning = true;
	/// <summary>
	/// Set once the landed result has been handed to AfterTurn, so OnTriggerStay2D stops
	/// recomputing score for the same stop.
	/// </summary>
	public static bool hasRead = false;
	/// <summary>
	/// Limits a special segment's sound to one play per stop; Update clears it together with
	/// spinning.
	/// </summary>
	public static bool hasPlayed = false;
	
	public Wheel wheel;
	
	public static bool showAlphs = false;
	
	public Animator wheelAnimator;
	private int wheelAnimState;
	
	/// <summary>
	/// Penalty set by a lose-a-turn segment; AfterTurn's case 2 then reuses it to hold the player's
	/// new score.
	/// </summary>
	private float minusScore;
	/// <summary>
	/// Set in AfterTurn's bankrupt branch and read by Bankgrupt to disable the consonant buttons.
	/// </summary>
	private string[] conso;
	
	private void Start()
	{
		MainWheel = GameObject.Find("Main Wheel");
		spinButtonEffect = GameObject.Find("SpinButtonEffect");
		wheelAnimState = Animator.StringToHash("Base.New State");
		
		// Score slot 0 shows gold with thousand separators, which CheckIfCanBuyVowel parses back.
		scores[0].text = GameUI.gold.ToString("n0");

		CheckIfCanBuyVowel();
	}
	//Reset variable after restart game fter 1 game ended
	public static void ResetVariable()
    {
        hasRead = false;
        firstSpin = true;
        spinning = true;
        hasPlayed = false;
        showAlphs = false;
        score = 0;
    }

	void Update ()
	{
		// An angular velocity below 0.5 counts as stopped. Clearing hasPlayed lets the next
		// special segment play its sound.
		if (spinning && MainWheel.GetComponent<Rigidbody2D>().angularVelocity < 0.5)
		{
			spinning = false;
			hasPlayed = false;
		}

        // Disabling the timer first makes this run once per timeout. Score 5 sends AfterTurn down
        // the time-ran-out branch, after the box and solve counters are reset.
        if (Timer.timeLeft == 0 && Timer.timerEnabled)
        {
            Timer.timerEnabled = false;
            score = 5;
            MoveBox.currentBox = 0;
            Player.currentProcess = false;

            ShowAlphabets.solve_counter = 0;
            ShowAlphabets.i = 0;

            AfterTurn();
        }
	}
	
	//Play sound after wheel collide to anything
	void OnCollisionEnter2D(Collision2D other)
	{
		// Collisions stay silent until the first spin has happened.
		if(!firstSpin)
			gameObject.GetComponent<AudioSource>().Play();
	}
	
	void OnTriggerStay2D (Collider2D other)
	{
		//if IE wheel stay inside scoreboard, HasRead refers to PlayerLand.cs, false = player havent see it
		if(!spinning && !hasRead && !firstSpin)				
		{	
			// This runs on each physics step while the pointer overlaps a segment, so score is
			// recomputed until hasRead is set. Plain segments pay base × CategoryIndex; for
			// example, part03 with CategoryIndex 2 gives 1800. Unknown names fall to the default
			// of 100 × CategoryIndex.
			switch (other.gameObject.name)
			{
				case "part01":
					score = 750 * category.CategoryIndex;
					break;
				case "part02":
					score = 500 * category.CategoryIndex;
					break;
				case "part03":
					score = 900 * category.CategoryIndex;
					break;
				case "part04":
					score = 700 * category.CategoryIndex;
					break;
				case "part05":
					score = 600 * category.CategoryIndex;
					break;
				case "part06":
					score = 800 * category.CategoryIndex;
					break;
				case "part07":
					// Gives code 6 (bonus shield) only when CategoryIndex is 5; otherwise it pays
					// a normal 250 × CategoryIndex prize.
					score = category.CategoryIndex == 5 ? 6 : 250 * category.CategoryIndex;
					break;
				case "part08":
					// Lose-a-turn segments store a penalty that scales with the category, for
					// example 200 × 3 = 600, and set code 2.
					minusScore = 200 * category.CategoryIndex;
					score = 2;
					if(!hasPlayed)
					{
						other.gameObject.GetComponent<AudioSource>().Play();
						hasPlayed = true;
					}
					break;
				case "part09":
					score = 750 * category.CategoryIndex;
					break;
				case "part10":
					score = 500 * category.CategoryIndex;
					break;
				case "part11":
					score = 600 * category.CategoryIndex;
					break;
				case "part12a":
					minusScore = 2500 * category.CategoryIndex;
					score = 2;
					if(!hasPlayed)
					{
						other.gameObject.GetComponent<AudioSource>().Play();
						hasPlayed = true;
					}
					break;
				case "part12b":
					score = 4;
					wheel.TriggerJackpot();
					if(!hasPlayed)
					{
						other.gameObject.GetComponent<AudioSource>().Play();
						hasPlayed = true;
					}
					break;
				case "part12c":
					score = 1;
					if(!hasPlayed)
					{
						other.gameObject.GetComponent<AudioSource>().Play();
						hasPlayed = true;
					}
					break;
				case "part13":
					score = 800 * category.CategoryIndex;
					break;
				case "part14":
					score = 700 * category.CategoryIndex;
					break;
				case "part15":
					score = 650 * category.CategoryIndex;
					break;
				case "part16":
					minusScore = 800 * category.CategoryIndex;
					score = 2;
					if(!hasPlayed)
					{
						other.gameObject.GetComponent<AudioSource>().Play();
						hasPlayed = true;
					}
					break;
				case "part17":
					score = 900 * category.CategoryIndex;
					break;
				case "part18":
					score = 850 * category.CategoryIndex;
					break;
				case "part19":
					score = 500 * category.CategoryIndex;
					break;
				case "part20":
					score = 100 * category.CategoryIndex;
					break;
				case "part21":
					score = 650 * category.CategoryIndex;
					break;
				case "part22":
					score = 2500 * category.CategoryIndex;
					break;
				case "part23":
					minusScore = 650 * category.CategoryIndex;
					score = 2;
					if(!hasPlayed)
					{
						other.gameObject.GetComponent<AudioSource>().Play();
						hasPlayed = true;
					}
					break;
				case "part24":
					score = 550 * category.CategoryIndex;
					break;
				default:
					score = 100 * category.CategoryIndex;
					break;
			}   //end of switch
			
			// Every matched segment, plain or special, ends by unfreezing the wheel and moving it
			// back.
			MainWheel.GetComponent<FreezeWheel>().SetFreezeWheel(false);
            wheel.MoveWheelBack();
		} //end of if
	} //end of trigger
	
	//set hasRead = true
	public void HasReadAndAfterTurn()
	{
		// Setting hasRead first stops OnTriggerStay2D from overwriting score while AfterTurn uses
		// it.
		hasRead = true;
		AfterTurn();
	}
	
	private void CheckIfCanBuyVowel()
	{
		// Only player 0's BuyVowel state is managed; on other players' turns the button is left as
		// it is.
		if (Player.currentPlayer == 0) //player turn
		{
			Debug.Log("VOWEL COUNTER "+ ShowAlphabets.vowel_counter+ " " + CreateTiles.word_vol.Count);
			// AllowThousands is needed because the text is written with "n0", so "1,250" parses to
			// 1250. At least 250 is required to buy.
			if (int.Parse(scores[0].text, System.Globalization.NumberStyles.AllowThousands) >= 250)
			{
				// Buying is disabled once all five of a, e, i, o and u are in ShowAlphabets.used.
				if (!(ShowAlphabets.used.Contains("a") && ShowAlphabets.used.Contains("e") && ShowAlphabets.used.Contains("i") && ShowAlphabets.used.Contains("o") && ShowAlphabets.used.Contains("u")))
					SetClickable.Enable("BuyVowel");
				else
					SetClickable.Disable("BuyVowel");
			}
			else
				SetClickable.Disable("BuyVowel");
		}
	}
	
	/// <summary>
	/// Acts on score after a wheel result or a timeout. It first resets the timer and solve mode
	/// and blanks every spawned tile, then branches on the code. Afterwards it saves gold, disables
	/// every used letter and, unless score is 3, every vowel, so only a free play leaves vowel
	/// buttons enabled after this method.
	/// </summary>
	private void AfterTurn()
	{
		string[] consonants = ShowAlphabets.consonants;
		string[] vowels = ShowAlphabets.vowels;

        Timer.timeLeft = Timer.timeGiven;
        Timer.timerEnabled = true;

        SBox.solving = false;
        Timer.Instance().ResetImage();

		for(int c=0; c<CreateTiles.spawnedText.Count; c++) {
			CreateTiles.spawnedText[c].GetComponent<TextMesh>().text = string.Empty;
		}

		ValidateAnimState();
		
		switch (score)
		{
			case 1:	//bankrupt
			{	
				// Bankgrupt iterates conso, so conso must be set before any call to it.
				conso = consonants;

				// Player 0 without shields is offered the BuyShield panel, and player 0 with
				// shields is handled by GameManager. Any other player goes straight to the local
				// Bankgrupt.
				if (Player.currentPlayer == 0 && PlayerPrefs.GetInt("shield") <= 0)
				{
					GameManager.Instance().EnablePanel("BuyShield");
				}
                else if (Player.currentPlayer == 0 && PlayerPrefs.GetInt("shield") > 0)
				{
                    GameManager.Instance().Bankgrupt();
				}
				else
					Bankgrupt();

				break;
			}
			case 2:	//lose 1 turn
			{
				spinButtonEffect.SetActive(true);
				if (Player.currentPlayer == 0)
				{
					// For player 0 the penalty comes off the saved gold, floored at 0; for
					// example, 300 − 800 gives 0. minusScore then holds the total to display.
					GameUI.gold -= minusScore;
					if (GameUI.gold <= 0)
						GameUI.gold = 0;
					
					minusScore = GameUI.gold;
				}
				else
				{
					// Other players lose the penalty from their displayed score, floored at 0; for
					// example, "1,500" − 800 gives 700.
					minusScore = int.Parse(Player.allPlayersScore[Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) - minusScore;
					if (minusScore <= 0)
						minusScore = 0;
				}
				
				scores[Player.currentPlayer].text = minusScore.ToString("n0");
				
				//update variables
				Player.previousPlayer = Player.currentPlayer;
				// The turn advances and wraps past the last player, so with 3 players, player 2 is
				// followed by player 0.
				Player.currentPlayer++;
				if (Player.currentPlayer > Player.noOfPlayers -1)
					Player.currentPlayer = 0;

				CheckIfCanBuyVowel();
				
				//update display
				if (Global._EN)
					GameMaster.text = Player.allPlayersName[Player.previousPlayer].text + " lost a turn! " + Player.allPlayersName[Player.currentPlayer].text + "'s turn";
				else if(Global._DE)
					GameMaster.text = Player.allPlayersName[Player.previousPlayer].text + " verlor eine Wende!" + Player.allPlayersName[Player.currentPlayer].text + "'s dran";
				else if(Global._IN)
					GameMaster.text = Player.allPlayersName[Player.previousPlayer].text + " kehilangan giliran! Giliran " + Player.allPlayersName[Player.currentPlayer].text;
                else
					GameMaster.text = Player.allPlayersName[Player.previousPlayer].text + " telah hilang giliran! Giliran " + Player.allPlayersName[Player.currentPlayer].text;

				// In single-player mode, AI.NextTurn carries the turn on to the AI.
				if (AI.singlePlayer) {
					AI.NextTurn();
				}
					
				//disable all buttons until player spin again
				foreach (string i in consonants)
				{
					SetClickable.Disable(i);
				}
				
				//if human, enable wheel spin; else AI.NextTurn() handles that part
				if (!AI.singlePlayer || AI.player1turn)
					SetClickable.Enable("Spin");				

				break;
			}
			case 3:	//free play
			{
				// Free play enables every consonant and vowel. The closing vowel loop in this
				// method skips score 3, so the vowels stay enabled.
				ShowAlphabets.freeplay = true;
				
				GameMaster.text = "Congratulations! You got a free play!";

				if (AI.singlePlayer && !AI.player1turn)
                    AI.AIPlay("pickcon");
                else
                {
					MoveBox.currentBox = 1;
					SetClickable.Enable("Spin");
                }

                foreach (string i in consonants) {
                    SetClickable.Enable(i);
                }

                foreach (string i in vowels) {
                    SetClickable.Enable(i);
                }

				break;
			}
			case 4:	//triggered jackpot
			{
				Debug.Log("After turn Jackpot");
				// The prize becomes the category's jackpot score. An AI player goes straight to
				// solving, while a human only gets the vowel check.
				GameUI.currentPrize = Category.jackpotScore;
                GameManager.Instance().jackpot = true;
				ShowAlphabets.RemainingLetterFromWords();

				if (AI.singlePlayer && !AI.player1turn)
				{
					Debug.Log("AI pickcon");
					AI.AIPlay("directSolve");
				}
				else
					CheckIfCanBuyVowel();

				break;
			}
			case 5:  //time ran out
			{
				// Same turn change and button reset as losing a turn, but no score is taken.
				spinButtonEffect.SetActive(true);
				//update variables
				Player.previousPlayer = Player.currentPlayer;
				Player.currentPlayer++;
				if (Player.currentPlayer > Player.noOfPlayers -1)
					Player.currentPlayer = 0;
				
				CheckIfCanBuyVowel();

				if (Global._EN)
					GameMaster.text = Player.allPlayersName[Player.previousPlayer].text + " lost a turn! " + Player.allPlayersName[Player.currentPlayer].text + "'s turn";
				else if(Global._DE)
					GameMaster.text = Player.allPlayersName[Player.previousPlayer].text + " verlor eine Wende!" + Player.allPlayersName[Player.currentPlayer].text + "'s dran";
				else if(Global._IN)
					GameMaster.text = Player.allPlayersName[Player.previousPlayer].text + " kehilangan giliran! Giliran " + Player.allPlayersName[Player.currentPlayer].text;
                else
					GameMaster.text = Player.allPlayersName[Player.previousPlayer].text + " telah hilang giliran! Giliran " + Player.allPlayersName[Player.currentPlayer].text;

				if (AI.singlePlayer)
				{
					AI.NextTurn();
				}
				
				//disable all buttons until player spin again
				foreach (string i in consonants)
				{
					SetClickable.Disable(i);
				}
				//if human, enable wheel spin; else AI.NextTurn() handles that part
				if (!AI.singlePlayer || AI.player1turn)
					SetClickable.Enable("Spin");
					
				break;
			}
			case 6:
			{
				// A bonus shield pays no money, since currentPrize becomes 0, but a consonant is
				// still picked.
				GameManager.Instance().bonusShield = true;
				
				if (Global._EN)
					GameMaster.text = "Congratulations! You spinned Bonus Shield! Pick a consonant.";
				else if(Global._DE)
					GameMaster.text = "Glückwunsch! Bonus Schild erhalten! Wählen Sie einen Konsonanten.";
				else if(Global._IN)
					GameMaster.text = "Selamat! Anda mendapatkan bonus perisai! Pilih konsonan";
                else
					GameMaster.text = "Tahniah! Anda dapat Perisai Muflis! Sila pilih huruf konsonan.";

				GameUI.currentPrize = 0;
				
				foreach (string i in consonants)
				{
					SetClickable.Enable(i);
				}
				
				if (AI.singlePlayer && !AI.player1turn)
					AI.AIPlay("pickcon");
                else
					MoveBox.currentBox = 1;
				
				CheckIfCanBuyVowel();
				
				break;
			}
			default:
			{
				if (Global._EN)
					GameMaster.text = "Congratulations! You spinned $" + score + "! Pick a consonant.";
				else if(Global._DE)
					GameMaster.text = "Glückwunsch! $" + score + " erhalten! Wählen Sie einen Konsonanten.";
				else if(Global._IN)
					GameMaster.text = "Selamat! Anda mendapatkan $" + score + "! pilih konsonan.";
                else
					GameMaster.text = "Tahniah! Anda dapat $" + score + "! Sila pilih huruf konsonan.";

				// Any other value is a prize amount, paid against the consonant the player or the
				// AI picks next.
				GameUI.currentPrize = score;
				
				foreach (string i in consonants)
				{
					SetClickable.Enable(i);
				}
				
				if (AI.singlePlayer && !AI.player1turn)
					AI.AIPlay("pickcon");
                else
					MoveBox.currentBox = 1;
				
				CheckIfCanBuyVowel();
				Debug.Log("After Turn Current Player " + Player.currentPlayer);
				break;
			}
		}
		// Gold is saved after every branch, including the deduction in case 2.
		GameUI.SaveGoldData();
		
		//these are OK for all cases
		foreach (string i in ShowAlphabets.used)
		{
			SetClickable.Disable(i);
		}
		
		if (score != 3)
		{
			foreach (string i in vowels)
			{
				SetClickable.Disable(i); 
			}
		}
	}
	
	private void ValidateAnimState()
	{
		// When layer 0 is still in the MoveBack state, the Move parameter is cleared.
		if (wheelAnimator.GetCurrentAnimatorStateInfo(0).IsName("MoveBack"))
		{
			wheelAnimator.SetBool("Move", false);
			Debug.Log("Still in State 2");
		}
	}

    /// <summary>
    /// Applies bankruptcy and passes the turn. Player 0 without shields loses all gold, while
    /// player 0 with a shield keeps gold on display and uses up one shield. Any other player's
    /// score slot shows 0, because showPlayerScore starts at 0. The message names only the next
    /// player, and previousPlayer is left as is.
    /// </summary>
    public void Bankgrupt()
    {
		spinButtonEffect.SetActive(true);
		int showPlayerScore = 0;

		Debug.Log("Bankgrupt Function");
        if (Player.currentPlayer == 0 && PlayerPrefs.GetInt("shield") <= 0)
		{
			GameUI.gold = 0;
		}
        else if (Player.currentPlayer == 0 && PlayerPrefs.GetInt("shield") > 0)
		{
			showPlayerScore = (int)GameUI.gold;
			Inventory.Instance().MinusShield();
		}

		scores[Player.currentPlayer].text = showPlayerScore.ToString("n0");
		
		//update variables
		Player.currentPlayer++;
		if (Player.currentPlayer > Player.noOfPlayers -1)
			Player.currentPlayer = 0;

		//update display
		if (Global._EN)
			GameMaster.text = "Bankrupt! " + Player.allPlayersName[Player.currentPlayer].text + "'s turn";
		else if (Global._DE)
			GameMaster.text = "Bankrott! " + Player.allPlayersName[Player.currentPlayer].text + "'s dran";
		else if (Global._IN)
			GameMaster.text = "Bangkrut! Giliran " + Player.allPlayersName[Player.currentPlayer].text;
        else
			GameMaster.text = "Muflis! Giliran " + Player.allPlayersName[Player.currentPlayer].text;

		CheckIfCanBuyVowel();
		
		if (AI.singlePlayer)
		{
			AI.NextTurn();
		}
		
		//disable all buttons until player spin again
		foreach (string i in conso)
		{
			SetClickable.Disable(i);
		}
		//if human, enable wheel spin; else AI.NextTurn() handles that part
		if (!AI.singlePlayer || AI.player1turn)
			SetClickable.Enable("Spin");

        // Gold is saved again because the zeroing above may have changed it.
        GameUI.SaveGoldData();
    }
}
