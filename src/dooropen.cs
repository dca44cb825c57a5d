/*
 * Starts the assigned door's Animator when a collider tagged bus enters this trigger.
 */
using UnityEngine;

public class dooropen: MonoBehaviour {
    public GameObject door;

    void Start() {

    }

    void Update() {

    }

    void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "bus") {

            door.GetComponent<Animator>().SetBool("shatar1", true);

            // Destroying this trigger object means the animation can fire only once.
            Destroy(this.gameObject);
        }
    }
}
