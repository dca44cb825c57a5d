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
		nedl.SetBool ("needle", true);
	}
	public void unpres()
	{
		nedl.SetBool ("needle", false);
	}
}
