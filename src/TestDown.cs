using UnityEngine;
using UnityEngine.UI;

public class TestDown : MonoBehaviour {
	public Animator cylinder;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Next()
	{
		cylinder.SetBool("Down",true);
	}
}
