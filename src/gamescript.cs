/*
 * Switches on both assigned objects once, when this component starts; both fields must be
 * assigned.
 */
using UnityEngine;


public class gamescript: MonoBehaviour {
    public GameObject ggame;
    public GameObject ggame2;
    void Start() {
        ggame.SetActive(true);
        ggame2.SetActive(true);
    }

    void Update() {

    }
}
