using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Holds one Level per category, in the order of Category.Categorize and Navigation.itemsList. The
/// first tier is open by default; the others open for gold or the package purchase.
/// </summary>
public class CategoryManager : MonoBehaviour {

	public List<Level> levelCategory = new List<Level>();
	public GameObject unlockPopUp;
	public Text pointToUnlock;
	public GameObject buyCoinsPopUp;
	public Text pointToUnlock2;

	private static CategoryManager categoryManager;
	private static string[] categories = new string[]{"Kedah","Perlis","Pulau Pinang","Perak","Selangor","Kuala Lumpur","Negeri Sembilan","Melaka","Johor","Pahang","Terengganu","Kelantan","Sabah","Sarawak","Malaysia"};
	private static float[] tierPoints = new float[]{0, 20000, 50000, 100000, 200000};

	void Awake () {
		categoryManager = this;
		for (int i = 0; i < categories.Length; i++) {
			int level = i + 1;
			levelCategory.Add(new Level(categories[i], level, PlayerPrefs.GetInt(level + "Unlock", i < 3 ? 1 : 0), tierPoints[i / 3]));
		}
	}

	void Start () {
		GameObject.Find("AdmobManager").GetComponent<GoogleMobileAdsManager>().RequestInterstitial_cat();
	}

	public static CategoryManager Instance () {
		return categoryManager;
	}

	/// <summary>
	/// The unlock popup's confirm: pays for the category Navigation last clicked.
	/// </summary>
	public void UnlockLevel () {
		Level level = levelCategory[Navigation.index];
		Inventory.Instance().AddGold(-level.pointsToUnlocked);
		PlayerPrefs.SetInt(level.level + "Unlock", 1);
		level.unlocked = 1;
		unlockPopUp.SetActive(false);
	}

	public void UnlockAllLevel () {
		foreach (Level level in levelCategory) {
			level.unlocked = 1;
		}
	}
}
