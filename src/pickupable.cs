/*
 * Start and Update are empty, so attaching this component only marks an object.
 */
using UnityEngine;

public class pickupable: MonoBehaviour {

    void Start() {

    }

    void Update() {
    }
}
