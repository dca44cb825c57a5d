using UnityEngine;

public class Needlepress : MonoBehaviour {

	public Animator nedl;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void pres()
	{
		nedl.gameObject.GetComponent<Animator> ().SetBool ("needle", true);
	}
	public void unpres()
	{
		nedl.gameObject.GetComponent<Animator> ().SetBool ("needle", false);
	}
}
