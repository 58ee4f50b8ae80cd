using UnityEngine;

/// <summary>
/// The daily wheel's pointer: held in place until rotate frees it, then it reads the first segment
/// it stays on, once.
/// </summary>
public class DailySpinPointer : MonoBehaviour {

	public bool fixedPosition = true;
	public DailyBonusGameManager dailyBonusGameManager;
	private Vector3 startPosition;
	private bool hasRead;

	void Start () {
		startPosition = transform.position;
	}

	void Update () {
		if (fixedPosition) {
			transform.position = startPosition;
		}
	}

	// Segments are named by their gold amount
	void OnTriggerStay2D (Collider2D other) {
		if (!fixedPosition && !hasRead) {
			hasRead = true;
			dailyBonusGameManager.AddBonus(int.Parse(other.gameObject.name));
		}
	}
}
