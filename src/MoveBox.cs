/*
 * Each frame, slides either Choice or KeyPad toward the raised position and the other toward the
 * lowered one, chosen by the static currentBox: 0 raises Choice, 1 raises KeyPad, any other value
 * leaves both still.
 */
using UnityEngine;

public class MoveBox : MonoBehaviour {
	
	static GameObject Choice = null;
	static GameObject KeyPad;
	
	public static int currentBox;
	
	// Use this for initialization
	void Start () {
		Choice = GameObject.Find("Choice");
		KeyPad = GameObject.Find("KeyPad");
	}
	
	// Update is called once per frame
	void Update () {
		switch(currentBox)
		{
			case 0:
				moveBox(Choice, true);
				moveBox(KeyPad, false);
				break;
			case 1:
				moveBox(Choice, false);
				moveBox(KeyPad, true);
				break;
		}
	}

	public static void moveBox(GameObject obj, bool moveUp)
	{
		Vector3 origin = obj.transform.position;
		Vector3 destination;
		if(moveUp)
		{
			destination = new Vector3(-1.2f, -3.4f, -1);
		}
		else
		{
			destination = new Vector3(-1.2f, -7f, -1);
		}
		
		// Lerp moves a fraction of the remaining distance each frame, so motion slows near the
		// target: at 60 fps the fraction is about 4 × 0.0167 ≈ 0.067.
		obj.transform.position = Vector3.Lerp(origin, destination, 4 * Time.deltaTime);
	}
	
	public static void ResetVariable()
	{
		currentBox = 0;
	}
}
