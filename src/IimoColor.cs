/*
 * Recolours every object tagged body, body2 or body3 by assigning one entry of the material array,
 * with one method per colour. Each method repeats the tag search when it is called, so objects
 * created after Start are included. It then records a colour code from 1 to 5 in the static
 * colorr, which outlives this instance.
 */
using UnityEngine;

public class IimoColor : MonoBehaviour {

	/// <summary>
	/// Needs at least five entries, because red1, blue1, yellow1, white1 and black1 read indices 0
	/// to 4 in that order.
	/// </summary>
	public Material[] material;
	/// <summary>
	/// Each colour call replaces this array with the tag search result, so entries set in the
	/// Inspector are not used by these methods.
	/// </summary>
	public GameObject[] body1;
	public GameObject[] body2;
	public GameObject[] body3;

	/// <summary>
	/// Colour code of the last applied material, equal to the material index plus one; for example,
	/// blue1 uses material[1] and stores 2. It is set inside the loops, so it keeps its old value
	/// (0 at first) when no tagged object is found.
	/// </summary>
	public static int colorr;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	public void red1()
	{
		body1 = GameObject.FindGameObjectsWithTag ("body");
		// FindGameObjectsWithTag returns an empty array when no active object has the tag, so the
		// loop then does nothing.
		if (body1 != null) {
			foreach (GameObject r in body1) {
				// Assigning .material gives each renderer its own material instance rather than
				// changing the shared asset.
				r.GetComponent<Renderer> ().material = material [0];
				colorr = 1;
			}
		}
		body2 = GameObject.FindGameObjectsWithTag ("body2");
		if (body2 != null) {
			foreach (GameObject b2 in body2) {
				b2.GetComponent<Renderer> ().material = material [0];
				colorr = 1;
			}
		}
		body3 = GameObject.FindGameObjectsWithTag ("body3");
		if (body3 != null) {
			foreach (GameObject b3 in body3) {
				b3.GetComponent<Renderer> ().material = material [0];
				colorr = 1;
			}
		}

	}
	public void blue1()
	{
		body1 = GameObject.FindGameObjectsWithTag ("body");
		if (body1 != null) {
			foreach (GameObject r in body1) {
				r.GetComponent<Renderer> ().material = material [1];
				colorr = 2;
			}
		}
		body2 = GameObject.FindGameObjectsWithTag ("body2");
		if (body2 != null) {
			foreach (GameObject b in body2) {
				b.GetComponent<Renderer> ().material = material [1];
				colorr = 2;
			}
		}
		body3 = GameObject.FindGameObjectsWithTag ("body3");
		if (body3 != null) {
			foreach (GameObject b3 in body3) {
				b3.GetComponent<Renderer> ().material = material [1];
				colorr = 2;
			}
		}
	}

	public void yellow1()
	{
		body1 = GameObject.FindGameObjectsWithTag ("body");
		if (body1 != null)
		foreach (GameObject r in body1) 
		{
			r.GetComponent<Renderer> ().material = material [2];
			colorr = 3;
		}
		body2 = GameObject.FindGameObjectsWithTag ("body2");
		if (body2 != null)
		foreach (GameObject b in body2) {
			// This branch fetches MeshRenderer rather than the base Renderer type used everywhere
			// else.
			b.GetComponent<MeshRenderer> ().material = material [2];
			colorr = 3;
		}
		body3 = GameObject.FindGameObjectsWithTag ("body3");
		if (body3 != null) {
			foreach (GameObject b3 in body3) {
				b3.GetComponent<Renderer> ().material = material [2];
				colorr = 3;
			}
		}
	}

	public void white1()
	{
		body1 = GameObject.FindGameObjectsWithTag ("body");
		if(body1!=null)
		foreach (GameObject r in body1) 
		{
			r.GetComponent<Renderer> ().material = material [3];
			colorr = 4;
		}
		body2 = GameObject.FindGameObjectsWithTag ("body2");
		if (body2 != null)
		foreach (GameObject b in body2) {
			b.GetComponent<Renderer> ().material = material [3];
			colorr = 4;
		}
		body3 = GameObject.FindGameObjectsWithTag ("body3");
		if (body3 != null)
		foreach (GameObject b3 in body3) {
			b3.GetComponent<Renderer> ().material = material [3];
			colorr = 4;
		}
	}

	public void black1()
	{
		body1 = GameObject.FindGameObjectsWithTag ("body");
		if (body1 != null)
		foreach (GameObject r in body1) {
			r.GetComponent<Renderer> ().material = material [4];
			colorr = 5;
		}
		body2 = GameObject.FindGameObjectsWithTag ("body2");
		if (body2 != null)
		foreach (GameObject b in body2) {
			b.GetComponent<Renderer> ().material = material [4];
			colorr = 5;
		}
		body3 = GameObject.FindGameObjectsWithTag ("body3");
		if (body3 != null)
		foreach (GameObject b3 in body3) {
			b3.GetComponent<Renderer> ().material = material [4];
			colorr = 5;
		}
	}
}
