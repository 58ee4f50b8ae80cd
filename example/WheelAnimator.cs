// The wheel's animator controller, which Unity would run from the scene's animation assets:
// Move true -> after 1 s SpinTheWheel; Back true -> (ResetJackpot if Jackpot) MoveBack for 1 s,
// then SetWheelToIdle and idle.
using UnityEngine;

public class WheelAnimator : MonoBehaviour {
	Animator animator;
	float clock;

	void Start () {
		animator = GetComponent<Animator> ();
	}

	void Update () {
		clock += Time.deltaTime;
		switch (animator.state) {
		case "New State":
			if (animator.GetBool ("Move")) {
				animator.state = "Move";
				clock = 0;
			}
			break;
		case "Move":
			if (animator.GetBool ("Back")) {
				if (animator.GetBool ("Jackpot")) {
					Debug.Log ("Jackpot animation");
					gameObject.SendMessage ("ResetJackpot");
				}
				animator.state = "MoveBack";
				clock = 0;
			} else if (clock >= 1) {
				animator.state = "Spinning";
				gameObject.SendMessage ("SpinTheWheel");
			}
			break;
		case "Spinning":
			if (animator.GetBool ("Back")) {
				goto case "Move";
			}
			break;
		case "MoveBack":
			if (clock >= 1) {
				animator.state = "New State";
				gameObject.SendMessage ("SetWheelToIdle");
			}
			break;
		}
	}
}
