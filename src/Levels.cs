/*
 * Handles main-menu level selection and a one-time privacy-policy gate stored in PlayerPrefs under
 * "PrivacyPolicy". levelnum is static, so its value survives the scene load and
 * Controlmanager.Next reads it later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levels : MonoBehaviour {

	public GameObject load;
	public static int levelnum;
	public GameObject menuBtns;
	public GameObject privacy;

	public void LevelSelection(int index)
	{
		levelnum = index;
		Application.LoadLevel ("gameplay");
			menuBtns.SetActive (true);
	}
	void Start()
	{
		// A stored 1 means the policy was accepted earlier, so the policy panel is skipped.
		if (PlayerPrefs.GetInt ("PrivacyPolicy") == 1) {
			privacy.SetActive (false);
			menuBtns.SetActive (true);
		}

	}
	public void waitforPolicy()
	{

		if (PlayerPrefs.GetInt ("PrivacyPolicy") == 0) {
						PlayerPrefs.SetInt ("PrivacyPolicy", 1);
						menuBtns.SetActive (true);
						privacy.SetActive (false);
				Debug.Log("enterrrrrrr");
			}
	}
	public void policylnk()
	{
		Application.OpenURL ("https://renroliainc.wordpress.com/");
	}
	void Update()
	{
	
	}

}
