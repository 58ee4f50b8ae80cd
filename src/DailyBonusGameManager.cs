using UnityEngine;

public class DailyBonusGameManager : MonoBehaviour {

	public static int spinCount;

	/// <summary>
	/// Pays the prize and stores the day's spin in the form Load.CheckIfDailyBonusSpinned reads.
	/// </summary>
	public void AddBonus (int prize) {
		Inventory.Instance().AddGold(prize);
		PlayerPrefs.SetInt("DailyBonusSpinned", 1);
		PlayerPrefs.SetString("sysTime", System.DateTime.Now.ToString());
	}
}
