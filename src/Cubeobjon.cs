using UnityEngine;

public class Cubeobjon : MonoBehaviour {

	// Use this for initialization
	public GameObject cube1;
	public GameObject obj;
	void Start () {
	}
	// Update is called once per frame
	void Update () {	
	}
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "bus") {
						cube1.SetActive (true);
						obj.SetActive (false);
				}

	}
}
