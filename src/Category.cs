/*
 * Maps the static category name to one of five wheel tiers, swapping the wheel's four sprites and
 * setting the static win, lose and jackpot scores for that tier. Categorize must run after
 * category is set, and each of the four sprite lists needs at least five entries in matching
 * order.
 */
using UnityEngine;
using System.Collections.Generic;

public class Category : MonoBehaviour {

	public static string category = string.Empty;

	public SpriteRenderer mainWheel;
	public SpriteRenderer wheelAnchor;
	public SpriteRenderer wheelPointerBar;
	public SpriteRenderer wheelPointer;

	public List<Sprite> wheelList = new List<Sprite>();
	public List<Sprite> wheelAnchorList = new List<Sprite>();
	public List<Sprite> wheelPointerBarList = new List<Sprite>();
	public List<Sprite> wheelPointerList = new List<Sprite>();

	/// <summary>
	/// CategoryIndex is 1 to 5 for a matched tier and keeps its prior value, 0 on a fresh
	/// component, when the name matches no branch.
	/// </summary>
	private int _categoryIndex;
	public int CategoryIndex {
		get {
			return _categoryIndex;
		}
	}

	/// <summary>
	/// Static so other classes can read the current tier's values; they persist across scenes until
	/// Categorize sets them again.
	/// </summary>
	public static int winScore;
	public static int loseScore;
	public static int jackpotScore;

	public void Categorize () {
		// Each tier uses list index tier minus one; for example Melaka selects index 2, scores
		// 25000, 5000 and 15000, and CategoryIndex 3. An unmatched name changes nothing.
		if (category.Equals ("Kedah") || category.Equals ("Perlis") || category.Equals ("Pulau Pinang")) {
			mainWheel.sprite = wheelList [0];
			wheelAnchor.sprite = wheelAnchorList [0];
			wheelPointerBar.sprite = wheelPointerBarList [0];
			wheelPointer.sprite = wheelPointerList [0];
			winScore = 5000;
			loseScore = 1000;
			jackpotScore = 5000;
			_categoryIndex = 1;
		} else if (category.Equals ("Perak") || category.Equals ("Selangor") || category.Equals ("Kuala Lumpur")) {
			mainWheel.sprite = wheelList [1];
			wheelAnchor.sprite = wheelAnchorList [1];
			wheelPointerBar.sprite = wheelPointerBarList [1];
			wheelPointer.sprite = wheelPointerList [1];
			winScore = 15000;
			loseScore = 3000;
			jackpotScore = 10000;
			_categoryIndex = 2;
		} else if (category.Equals ("Negeri Sembilan") || category.Equals ("Melaka") || category.Equals ("Johor")) {
			mainWheel.sprite = wheelList [2];
			wheelAnchor.sprite = wheelAnchorList [2];
			wheelPointerBar.sprite = wheelPointerBarList [2];
			wheelPointer.sprite = wheelPointerList [2];
			winScore = 25000;
			loseScore = 5000;
			jackpotScore = 15000;
			_categoryIndex = 3;
		} else if (category.Equals ("Pahang") || category.Equals ("Terengganu") || category.Equals ("Kelantan")) {
			mainWheel.sprite = wheelList [3];
			wheelAnchor.sprite = wheelAnchorList [3];
			wheelPointerBar.sprite = wheelPointerBarList [3];
			wheelPointer.sprite = wheelPointerList [3];
			winScore = 50000;
			loseScore = 10000;
			jackpotScore = 20000;
			_categoryIndex = 4;
		} else if (category.Equals ("Sabah") || category.Equals ("Sarawak") || category.Equals ("Malaysia")) {
			mainWheel.sprite = wheelList [4];
			wheelAnchor.sprite = wheelAnchorList [4];
			wheelPointerBar.sprite = wheelPointerBarList [4];
			wheelPointer.sprite = wheelPointerList [4];
			winScore = 100000;
			loseScore = 30000;
			jackpotScore = 25000;
			_categoryIndex = 5;
		}
	}
}
