/*
 * Handles category buttons: each click shows an interstitial through AdmobManager and records the
 * index. An unlocked category stores its name in Category.category and starts the game-scene load
 * through Load. A locked one opens the unlock popup when gold covers the cost, otherwise a
 * buy-coins popup with a localised message.
 */
using UnityEngine;
using System.Collections.Generic;

public class Navigation : MonoBehaviour {

	public List<GameObject> itemsList = new List<GameObject>();
	private GoogleMobileAdsManager googleAds;

	/// <summary>
	/// Static and set before the lock check, so it also holds the index of a blocked click.
	/// </summary>
	public static int index;
	
	bool unlocked;

	void Awake()
	{
	}

	/// <summary>
	/// itemIndex indexes itemsList and CategoryManager's levelCategory together, so both lists must
	/// be in the same order.
	/// </summary>
	public void Clicked(int itemIndex)
	{
		googleAds = GameObject.Find("AdmobManager").GetComponent<GoogleMobileAdsManager>();
		googleAds.ShowInterstitial_cat();
			Debug.Log ("Admob______show interstitial for category");

		index = itemIndex;
		if(!CheckIfLevelEnable(itemIndex))
		{
			return;
		}
		Category.category = itemsList[itemIndex].name;
		Load.Instance().LoadGameScene();
	}

	/// <summary>
	/// Example with a locked level costing 5000: gold 6000 opens the unlock popup, gold 3000 opens
	/// the buy-coins popup, and both return false. An unlocked level returns true whatever the
	/// gold. No gold is deducted here.
	/// </summary>
	private bool CheckIfLevelEnable(int index)
	{
		if(CategoryManager.Instance().levelCategory[index].unlocked == 0 && PlayerPrefs.GetFloat("gold") >= CategoryManager.Instance().levelCategory[index].pointsToUnlocked)
		{			
			CategoryManager.Instance().unlockPopUp.SetActive(true);
			CategoryManager.Instance().pointToUnlock.text = CategoryManager.Instance().levelCategory[index].pointsToUnlocked.ToString();
			unlocked = false;
		}
		else if (CategoryManager.Instance().levelCategory[index].unlocked == 0 && PlayerPrefs.GetFloat("gold") < CategoryManager.Instance().levelCategory[index].pointsToUnlocked)
		{
			CategoryManager.Instance().buyCoinsPopUp.SetActive(true);
			// Language flags are tested in order English, German, Indonesian, and the last text is
			// used when none is set.
			if(Global._EN)
			{
				CategoryManager.Instance().pointToUnlock2.text = "This level require " + CategoryManager.Instance().levelCategory[index].pointsToUnlocked.ToString() + " coins to unlock";
			}
			else if(Global._DE)
				CategoryManager.Instance().pointToUnlock2.text = "Diese Stufe erfordert " + CategoryManager.Instance().levelCategory[index].pointsToUnlocked.ToString() + " Münzen entsperren";
			else if(Global._IN)
				CategoryManager.Instance().pointToUnlock2.text = "Level ini memerlukan " + CategoryManager.Instance().levelCategory[index].pointsToUnlocked.ToString() + " koin untuk membuka";							
			else 
				CategoryManager.Instance().pointToUnlock2.text = "Peringkat ini memerlukan " + CategoryManager.Instance().levelCategory[index].pointsToUnlocked.ToString() + " untuk dibuka";							

			unlocked = false;
		}
		else
		{
			unlocked = true;
		}
		return unlocked;
	}
}
