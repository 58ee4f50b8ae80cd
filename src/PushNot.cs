using UnityEngine;
using System.Collections.Generic;	

public class PushNot : MonoBehaviour
{
	private static string extraMessage;

	// Use this for initialization
	private void Start ()
	{
		extraMessage = null;

		#if UNITY_ANDROID
			if (Global._EN)
				GameThrive.Init("YOUR_GAMETHRIVE_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);
			else if (Global._DE)
				GameThrive.Init("YOUR_GAMETHRIVE_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);
			else if (Global._IN)
				GameThrive.Init(string.Empty, string.Empty, HandleNotification);
            else
                GameThrive.Init("YOUR_GAMETHRIVE_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);
		#endif
	}
	
	private static void  HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{
    }
}
