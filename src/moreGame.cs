using UnityEngine;

public class moreGame : MonoBehaviour {
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {	
	}
	public void moreGames()
	{
		AdManager.Instance.gengduo ();
	}
}
