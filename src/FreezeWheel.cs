/*
 * Pins its object to a fixed position each frame: the start point until released, and another
 * point while frozen. The start check runs last, so it wins when both flags are set.
 */
using UnityEngine;

public class FreezeWheel : MonoBehaviour {

	public bool isFreeze = false;
	private bool freezeAtStartPoint = true;

	// Use this for initialization
	void Start () {
		Debug.Log ("Position" + this.transform.position);
	}
	
	// Update is called once per frame
	void Update () {
		if (isFreeze) {
			this.transform.position = new Vector3(-1.61f,0f,0f);
		}
		if (freezeAtStartPoint) {
			this.transform.position = new Vector3(7.7f,0f,0f);
		}
	}

	public void SetFreezeWheel(bool b){
		isFreeze = b;
	}
	public void SetFreezeAtStartingPoint(bool b)
	{
		freezeAtStartPoint = b;
	}
}
