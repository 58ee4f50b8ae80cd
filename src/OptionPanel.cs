/*
 * Toggles the settings, IAP and leaderboard panels. Opening one closes the other two, and pressing
 * its button while it is open closes it. leaderUpdate reports the leader flag set from outside.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionPanel : MonoBehaviour {

	public GameObject settingPanel;
	public GameObject iapPanel;
	public GameObject leaderboardPanel;
	public bool leader;


	public void OpenSettingPanel()
	{
		OpenPanel("setting");
	}
	
	public void OpenIAPPanel()
	{
		OpenPanel("IAP");
	}

	public void OpenLeaderBoardPanel()
	{
		OpenPanel("leader");
	}
	
	private void OpenPanel(string panelName)
	{
		switch(panelName)
		{
			case "setting":			
			// activeInHierarchy is also false when a parent is inactive, so this branch may
			// activate a panel that still stays hidden.
			if(!settingPanel.activeInHierarchy)
			{
				settingPanel.SetActive(true);
				iapPanel.SetActive(false);
				leaderboardPanel.SetActive(false);
			}				
			else
			{
				settingPanel.SetActive(false);
			}
			break;
			
			case "IAP":
			if(!iapPanel.activeInHierarchy)
			{
				iapPanel.SetActive(true);
				settingPanel.SetActive(false);
				leaderboardPanel.SetActive(false);
			}
			else
				iapPanel.SetActive(false);
			break;

			case "leader":
			if(!leaderboardPanel.activeInHierarchy)
			{
				leaderboardPanel.SetActive(true);
				settingPanel.SetActive(false);
				iapPanel.SetActive(false);
			}
			else
				leaderboardPanel.SetActive(false);
			break;
		}
	}

	public bool leaderUpdate() {
		return leader;
	}
}
