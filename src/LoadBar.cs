using UnityEngine;
using UnityEngine.UI;

public class LoadBar : MonoBehaviour {
	public float text;
	public Text text2;
	public GameObject Bar;
	public GameObject hm;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (text < 100)
					text += Time.deltaTime * 20;
			if (text >= 100) {
				text = 100;
				hm.SetActive(true);
				}

				text2.text = (int)text + "%";
				Bar.transform.localScale = new Vector3 (text / 100, 1, 1);
	}
}
