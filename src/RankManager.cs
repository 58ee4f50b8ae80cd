/*
 * Merges the local player into a fixed leaderboard shown in UI Text fields and marks the player's
 * avatar when they place. Start reads the listed names and scores and adds the saved name and
 * gold. It sorts highest first using RankPlayer's comparison, drops the lowest entry so the list
 * keeps its length, and writes the list back.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;	
using UnionAssets.FLE;

public class RankManager : MonoBehaviour
{
    public List<Text> rankPlayerName = new List<Text>();
    public List<Text> rankPlayerScore = new List<Text>();
    public GameObject Avatar1;
    public GameObject Avatar2;
    public GameObject Avatar3;
    private List<RankPlayer> rankPlayer = new List<RankPlayer>();
    public static string[] allPlayersScore;
    public static Image[] allPlayersAvatar;
    private string compareGold;
    private OptionPanel leader;

    private int playerindex;

	// Use this for initialization
	void Start () {
        playerindex = 4;

        for (int i = 0; i < rankPlayerName.Count; i++)
        {
            // Score texts are parsed as plain integers, with no thousand separators.
            rankPlayer.Add(new RankPlayer(rankPlayerName[i].text, int.Parse(rankPlayerScore[i].text)));
        }

        rankPlayer.Add(new RankPlayer(PlayerPrefs.GetString("name"), (int)PlayerPrefs.GetFloat("gold")));
        rankPlayer.Sort();

        // playerindex starts at 4, outside the three avatar slots, and changes only for a row with
        // the saved name when gold is above 499999. For example, 900000, 600000 and 300000 plus
        // gold 700000 sort to 900000, 700000, 600000, 300000; 300000 is dropped and the player
        // lands at index 1.
        rankPlayer.RemoveAt(rankPlayer.Count - 1);

        for (int i = 0; i < rankPlayer.Count; i++)
        {
            rankPlayerName[i].text = rankPlayer[i].name;
            rankPlayerScore[i].text = rankPlayer[i].score.ToString();

            if (rankPlayer[i].name == PlayerPrefs.GetString("name") && (int)PlayerPrefs.GetFloat("gold") > 499999)
            {
                playerindex = i;
            }
        }

        Image avatar1 = Avatar1.GetComponent<Image>();
        Image avatar2 = Avatar2.GetComponent<Image>();
        Image avatar3 = Avatar3.GetComponent<Image>();
        allPlayersAvatar = new[] { avatar1, avatar2, avatar3};
        for (int i = 0; i < 3; i++)
        {
            if (i == playerindex)
            {
                allPlayersAvatar[i].sprite = Resources.Load<Sprite>("Avatars/" + AvatarNavigation.selectedAvatar);
            }
        }
	}
}

public class RankPlayer : IComparable<RankPlayer> 
{
    public string name;
    public int score;

    public RankPlayer(string newName, int newScore)
    {
        name = newName;
        score = newScore;
    }

    public int CompareTo(RankPlayer other)
    {
        if (other == null)
            return -1;

        // The result is negative when this score is higher, so Sort puts higher scores first; a
        // null other sorts after this.
        return other.score - this.score;
    }
}
