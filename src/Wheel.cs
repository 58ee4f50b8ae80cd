/*
 * Drives the prize wheel's move, spin and return sequence through Animator booleans and the
 * pointer's physics. When GameUI.moveToCenter is raised, Update releases the wheel freeze, starts
 * Move and pauses the quiz timer. SpinTheWheel then frees the pointer and hinge, MoveWheelBack
 * reverses that and plays Back, and SetWheelToIdle restores the pointer and resumes the timer.
 */
using UnityEngine;

public class Wheel : MonoBehaviour {
    public HingeJoint2D hinge;
    public GameUI gameUI;
    public FreezeWheel freezeWheel;
    public Pointer pointer;
    public GameObject pointerTransform;
    public Timer quizTimer;
    public GameObject jackpotGameObject;
    public bool jackPot;

    bool jackPotHasPlay;

    Vector3 tempPointerTransform;
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
        // Pointer start position, restored in SetWheelToIdle.
        tempPointerTransform = pointerTransform.transform.position;
        Debug.Log("Start Position" + tempPointerTransform);
    }
	
    Animator anim;

	// Update is called once per frame
	void Update () {
        // While MoveBack plays, moveToCenter is ignored so the wheel is not sent forward again.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("MoveBack")) {
            return;
        }
        if (GameUI.moveToCenter) {
            freezeWheel.SetFreezeAtStartingPoint(false);
            anim.SetBool("Move", true);
            quizTimer.SetPauseTimer(true);
        }
	}

    public void SpinTheWheel() {
        pointer.GetComponent<Rigidbody2D>().isKinematic = false;
        SetHingeJoint(true);
        freezeWheel.SetFreezeWheel(true);
        gameUI.EnablePointerAndSpin();
    }

    public void MoveWheelBack() {
        SetHingeJoint(false);
        // A kinematic pointer no longer responds to physics while the wheel returns.
        pointer.GetComponent<Rigidbody2D>().isKinematic = true;
        if (jackPot) {
            anim.SetBool("Jackpot", true);
        }
        anim.SetBool("Back", true);
        anim.SetBool("Move", false);
        GameUI.moveToCenter = false;
    }

    public void SetWheelToIdle() {
        freezeWheel.SetFreezeAtStartingPoint(true);
        GameUI.moveToCenter = false;
        anim.SetBool("Move", false);
        anim.SetBool("Back", false);
        quizTimer.SetPauseTimer(false);
        pointer.transform.position = tempPointerTransform;
        pointer.GetComponent<Rigidbody2D>().isKinematic = true;
        pointer.HasReadAndAfterTurn();
        
    }

    public void SetHingeJoint(bool b) {
        hinge.enabled = b;
    }

    public void CheckAnimState() {
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("MoveBack")) {
            anim.SetBool("Move", false);
        }
    }

    public void ResetJackpot() {
        // Only set here, so after the first reset TriggerJackpot has no effect.
        jackPotHasPlay = true;
        jackPot = false;
        anim.SetBool("Jackpot", false);
    }

    public void TriggerJackpot() {
        if (jackPotHasPlay) {
            return;
        }
        jackPot = true;
    }

}
