/*
 * Stops two walking animators and turns them to a fixed -30 degree heading. About 0.3 seconds
 * later it swaps the walking people for their seated versions.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Waypointend : MonoBehaviour {
	public Animator anim1;
	public Animator anim2;
	public GameObject sitperson1;
	public GameObject sitperson2;
	public GameObject person1;
	public GameObject person2;
	
	void Start () {
	}

	void Update () {
	
	}
	public void Waypoint()
	{
	    anim1.transform.eulerAngles = new Vector3(0, -30, 0);
		anim1.SetBool ("walk", false);
		anim2.transform.eulerAngles = new Vector3(0, -30, 0);
		anim2.SetBool ("walk", false);
		// The swap runs in a coroutine, so deactivating this object before it fires cancels it.
		StartCoroutine (wait());
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds (0.3f);

		sitperson1.SetActive (true);
		sitperson2.SetActive (true);
		person1.SetActive (false);
		person2.SetActive (false);
	}
}
