using UnityEngine;

public class ScreenManager : MonoBehaviour {

	public float ratio;

	public Transform optionPanel;
	public Transform wheel;
	public Transform dailyBonusPanel;
	public GameObject pointer;
	public GameObject dailyBonusPointer;
	public Transform winLoseIndication;


	void Start(){
		#if UNITY_IOS
		Debug.Log("IOS Platform");
		IOSAdjustSize();
		#elif UNITY_ANDROID
		Debug.Log("Android Platform");

		if(Application.loadedLevelName.Equals("CategoryScene")){
			AndroidAdjustSize();
		}
		#endif
	}

	void IOSAdjustSize(){
		float width_f = Screen.width;
		float height_f = Screen.height;
		ratio = height_f / width_f;

		Debug.Log ("Screen ratio: "+Screen.height+" "+Screen.width+" "+ ratio.ToString ());

		if (ratio >= 0.75) {
			Debug.Log ("16:9");

			Vector3 newOptionScale = optionPanel.localScale;
			newOptionScale.x = 0.54f;
			newOptionScale.y = 0.54f;

			optionPanel.localScale = newOptionScale;

			if (wheel != null) {
				Vector3 newWheelScale = wheel.localScale;
				newWheelScale.x = 0.95f;
				newWheelScale.y = 0.95f;

				wheel.localScale = newWheelScale;

				HingeJoint2D wheelHingeJoint = pointer.GetComponent<HingeJoint2D> ();
				Vector2 pointAnchor = new Vector2 (-5.56675f, 2.77685f);
				wheelHingeJoint.connectedAnchor = pointAnchor;
			}

			if (dailyBonusPanel != null) {
				Vector3 newScale = dailyBonusPanel.localScale;
				newScale.x = 0.92f;
				newScale.y = 0.92f;

				dailyBonusPanel.localScale = newScale;

				HingeJoint2D wheelHingeJoint = dailyBonusPointer.GetComponent<HingeJoint2D> ();
				Vector2 pointAnchor = new Vector2 (3.332925f, 3.486203f);
				wheelHingeJoint.connectedAnchor = pointAnchor;
			}
		}
	}

	void AndroidAdjustSize(){
		float width_f = Screen.width;
		float height_f = Screen.height;
		ratio = height_f / width_f;

		Debug.Log ("Screen ratio: "+Screen.height+" "+Screen.width+" "+ ratio.ToString ());

		if (ratio < 0.6) {
			winLoseIndication.position = new Vector3 (winLoseIndication.position.x, winLoseIndication.position.y + 12f, winLoseIndication.position.z);
		}
	}
}
