/*
 * Spins a daily bonus wheel once on click with a random clockwise impulse. Update watches the
 * angular velocity, and when the wheel has nearly stopped it releases the daily pointer's hinge
 * and fixed position and makes the wheel kinematic.
 */
using UnityEngine;

public class rotate : MonoBehaviour {
    Vector3 ori;
    public bool isSpinning;
    public bool hasSpin;

    public GameObject dailyPointer;
    // Use this for initialization
    void Start () {
        ori = transform.position;
        Debug.Log("Center " + GetComponent<Rigidbody2D>().centerOfMass);
	}
	
	// Update is called once per frame
	void Update () {
		if (!hasSpin)
        {
            // Until spun, the wheel is held at its start position.
            transform.position = ori;
        } else
        {
            GetComponent<Rigidbody2D>().isKinematic = true;
        } 
        
        if (isSpinning)
        {
            
            // Clockwise spin gives negative velocity, so a value above -0.5 counts as stopped.
            if (GetComponent<Rigidbody2D>().angularVelocity > -0.5f)
            {
                isSpinning = false;
                hasSpin = true;
                dailyPointer.GetComponent<HingeJoint2D>().enabled = false;
                dailyPointer.GetComponent<DailySpinPointer>().fixedPosition = false;
            } 
        }
    }

    void OnMouseDown()
    {
        if (isSpinning)
        {
            return;
        }

        if (hasSpin)
        {
            return;
        }

        SpinWheel();
    }

    private void SpinWheel()
    {
        DailyBonusGameManager.spinCount++;
        // Integer Random.Range excludes its maximum, so the torque lies between -61100 and
        // -122199.
        GetComponent<Rigidbody2D>().AddTorque(-1 * (61100 + Random.Range(0, 61100)), ForceMode2D.Impulse);
        isSpinning = true;
    }
}
