/*
 * Switches steering-wheel control on all three assigned cars together, alternating between on and
 * off with each call.
 */
using UnityEngine;

public class Controlchange1 : MonoBehaviour {

	public GameObject red;
	public GameObject blue;
	public GameObject white;

	/// <summary>
	/// Holds only 0 or 1. It starts at 0, so the first Control call turns steering-wheel control on
	/// and the second turns it off again.
	/// </summary>
	int check;

	// Use this for initialization
	void Start () {	
	}
	public void Control()
	{
		if (check == 0) {
						red.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
						blue.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
						white.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
						check++;
				} else if (check == 1) {
						red.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
						blue.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
						white.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
						check = 0;
				}
	}
}
