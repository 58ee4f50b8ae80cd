/*
 * Sets up the on-screen player slots and tracks whose turn it is through static fields that other
 * scripts read and change. Start fills three fixed slots of names, scores, avatars and scoreboxes
 * from the name-selection data. It generates a random name and avatar for an unnamed second
 * player, or for an unnamed third player in a three-player game, and hides the third slot in a
 * two-player game. Each frame, Update moves this object to the current player's slot and lights
 * only that player's scorebox. ResetVariable puts the turn state back to the first player between
 * games.
 */
using UnityEngine;
using System;
using System.Collections.Generic;	

public class Player : MonoBehaviour
{
	/// <summary>
	/// Index 0 is the player whose name and avatar come from the selection screen; turns advance by
	/// incrementing this and wrapping back to 0.
	/// </summary>
	public static int currentPlayer = 0; //current player
	public static int previousPlayer = 0; //previous player
	public static bool currentProcess = false; //if any player is playing
	
	public static int noOfPlayers = 2;
	/// <summary>
	/// The slot arrays below share indexes with currentPlayer, so slot i belongs to player i.
	/// </summary>
	public static TextMesh[] allPlayersName; //names
	public static TextMesh[] allPlayersScore;   //scores
	private static SpriteRenderer[] allPlayersAvatar;//avatars
	private static SpriteRenderer[] allPlayersScorebox; //scorebox

	private Sprite LitScorebox;
	private Sprite UnlitScorebox;

	public static void ResetVariable()
    {
		currentPlayer = 0;
		previousPlayer = 0;
		currentProcess = false;	
	}
	
	// Use this for initialization
	private void Start ()
	{
		// Start only tells 2 players apart from 3 here; other counts get neither a third name nor
		// a hidden third slot.
		noOfPlayers = nameselect.numberPlayers;
		currentPlayer = 0;
		currentProcess = false;

		TextMesh player1 = GameObject.Find ("Player1Name").GetComponent<TextMesh>();
		TextMesh player2 = GameObject.Find ("Player2Name").GetComponent<TextMesh>();
		TextMesh player3 = GameObject.Find ("Player3Name").GetComponent<TextMesh>();
		allPlayersName = new [] { player1, player2, player3};
		
		TextMesh score1 = GameObject.Find ("Score1").GetComponent<TextMesh>();
		TextMesh score2 = GameObject.Find ("Score2").GetComponent<TextMesh>();
		TextMesh score3 = GameObject.Find ("Score3").GetComponent<TextMesh>();
		allPlayersScore = new [] { score1, score2, score3};
		
		SpriteRenderer avatar1 = GameObject.Find("Avatar1").GetComponent<SpriteRenderer>();
		SpriteRenderer avatar2 = GameObject.Find("Avatar2").GetComponent<SpriteRenderer>();
		SpriteRenderer avatar3 = GameObject.Find("Avatar3").GetComponent<SpriteRenderer>();
		allPlayersAvatar = new[] {avatar1, avatar2, avatar3};
		
		SpriteRenderer scorebox1 = GameObject.Find("Scorebox1").GetComponent<SpriteRenderer>();
		SpriteRenderer scorebox2 = GameObject.Find("Scorebox2").GetComponent<SpriteRenderer>();
		SpriteRenderer scorebox3 = GameObject.Find("Scorebox3").GetComponent<SpriteRenderer>();
		allPlayersScorebox = new[] {scorebox1, scorebox2, scorebox3};
		
		allPlayersName[0].text = nameselect.player1_name; 
		allPlayersAvatar[0].sprite = Resources.Load<Sprite>("Avatars/" + AvatarNavigation.selectedAvatar);
		
		if (nameselect.player2_name == String.Empty)
		{
			// Random.Range with int arguments excludes the maximum, so this yields 0 or 1. Passing
			// the same value to both generators gives a name and an avatar of the same gender
			// code.
			int player2_avatar = UnityEngine.Random.Range(0, 2);
			allPlayersName[1].text = GenerateName(player2_avatar);
			allPlayersAvatar[1].sprite = GenerateAvatar(player2_avatar);
		}
		else
			allPlayersName[1].text = nameselect.player2_name;
		
		if (noOfPlayers == 3)
		{
			if (nameselect.player3_name == String.Empty)
			{
				int player3_avatar = UnityEngine.Random.Range(0, 2);
				allPlayersName[2].text = GenerateName(player3_avatar);
				allPlayersAvatar[2].sprite = GenerateAvatar(player3_avatar);
			}
			else
				allPlayersName[2].text = nameselect.player3_name;
		}
		// Only the third slot's object is deactivated; its array entries stay filled, and Update
		// still writes all three scoreboxes each frame.
		if (noOfPlayers == 2)
			GameObject.Find("Player 3").SetActive(false);

		LitScorebox = Resources.Load<Sprite>("1");
		UnlitScorebox = Resources.Load<Sprite>("0");
	}
	
	private void Update()
	{
		// An index outside 0 to 2 matches no case, leaving the position and scoreboxes unchanged.
		switch (currentPlayer)
		{
			case 0: {
				gameObject.transform.position = new Vector3(-5.23f, 4.19f, 0.0f);
				allPlayersScorebox[0].sprite = LitScorebox;
				allPlayersScorebox[1].sprite = UnlitScorebox;
				allPlayersScorebox[2].sprite = UnlitScorebox;
				break;
			}
			case 1: {
				gameObject.transform.position = new Vector3(-1.267f, 4.2f, 0.0f);
				allPlayersScorebox[0].sprite = UnlitScorebox;
				allPlayersScorebox[1].sprite = LitScorebox;
				allPlayersScorebox[2].sprite = UnlitScorebox;
				break;
			}
			case 2: {
				gameObject.transform.position = new Vector3(1.3f, 4.2f, 0.0f);
				allPlayersScorebox[0].sprite = UnlitScorebox;
				allPlayersScorebox[1].sprite = UnlitScorebox;
				allPlayersScorebox[2].sprite = LitScorebox;
				break;
			}
		}
	}
	
	private string GenerateName(int gender)
	{
		TextAsset txt;
		// Global._DE picks the German name lists; any other language uses the other list folder.
		if (Global._DE)
		{
			if (gender == 0)	//male
			{
				txt = Resources.Load<TextAsset>("Name List/GermanyName/M");
			}
			else
			{
				txt = Resources.Load<TextAsset>("Name List/GermanyName/F");
			}
		}
		else
		{
			if (gender == 0)	//male
			{
				txt = Resources.Load<TextAsset>("Name List/RodaImpianName/M");
			}
			else
			{
				txt = Resources.Load<TextAsset>("Name List/RodaImpianName/F");
			}
		}

		
		var lines = txt.text.Split(new char[] { '\n' });
		// Each line of the text asset is one name. Trim strips a trailing carriage return left by
		// splitting on '\n' alone.
		return lines[UnityEngine.Random.Range(0, lines.Length)].Trim();
	}
	
	private Sprite GenerateAvatar(int gender)
	{
		int avatar;
		string whichGender;
		if (gender == 0)	//male
		{
			whichGender = "M";
			avatar = 3;
		}
		else								//female
		{
			whichGender = "F";
			avatar = 3;
		}

		// Random.Range(0, 3) gives 0 to 2, and "00" pads it to two digits, so the path is, for
		// example, "Avatars/F01".
		return Resources.Load<Sprite>("Avatars/" + whichGender + UnityEngine.Random.Range(0, avatar).ToString("00"));
	}
}
