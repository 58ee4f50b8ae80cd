/*
 * Static player count and names that other scenes read, filled in by Load and mainmenu.
 */
using UnityEngine;
using UnityEngine.UI;

public class nameselect : MonoBehaviour {
	
	public static int numberPlayers;
	public static string player1_name = string.Empty;
	public static string player2_name = string.Empty;
	public static string player3_name = string.Empty;
	
	
}
