/*
 * Activates the assigned cube1 object when a collider tagged "bus" enters this trigger.
 */
using UnityEngine;

public class Cubeon : MonoBehaviour {
	public GameObject cube1;

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "bus") {
						cube1.SetActive (true);
				} 
	}

    void Start () {
	}
	void Update () {	
	}

}
