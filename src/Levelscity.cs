/*
 * Starts a city level from ten near-identical button handlers. Each one sets the shared
 * Levels.levelnum, shows the loading object, restores normal time and stores the number under
 * "levelcity" before loading the gameplay scene asynchronously. PanelActive only reveals the level
 * panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Levelscity : MonoBehaviour {
	public static bool Levelpanelactive;
	public GameObject Levelpanel;

	public GameObject load;


	public static int levelnum;

	public void PanelActive(){

		Levelpanel.SetActive (true);

	}

	public void level1city(){
		// Controlmanager.Next reads Levels.levelnum, so finishing level 1 started here unlocks
		// "level2".
		Levels.levelnum = 1;
		this.load.SetActive (true);
		// Pause sets time scale to 0 and Home loads Main without restoring it, so time scale is
		// reset to 1 here before loading.
		Time.timeScale = 1;
		// Stores the same number as levelnum, but in PlayerPrefs, so it persists after the app
		// closes.
		PlayerPrefs.SetInt ("levelcity", 1); 
		SceneManager.LoadSceneAsync ("gameplay");
	
	}
	public void level2city(){
		Levels.levelnum = 2;
		this.load.SetActive (true);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("levelcity", 2); 
		SceneManager.LoadSceneAsync ("gameplay");

	}
	public void level3city(){
		Levels.levelnum = 3;
		this.load.SetActive (true);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("levelcity", 3); 
		SceneManager.LoadSceneAsync ("gameplay");

	}
	public void level4city(){
		Levels.levelnum = 4;
		this.load.SetActive (true);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("levelcity", 4); 
		SceneManager.LoadSceneAsync ("gameplay");

	}
	public void level5city(){
		Levels.levelnum = 5;
		this.load.SetActive (true);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("levelcity", 5); 
		SceneManager.LoadSceneAsync ("gameplay");

	}
	public void level6city()
	{
		Levels.levelnum = 6;
		this.load.SetActive (true);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("levelcity", 6); 
		SceneManager.LoadSceneAsync ("gameplay");
	}
	public void level7city()
	{
		Levels.levelnum = 7;
		this.load.SetActive (true);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("levelcity", 7); 
		SceneManager.LoadSceneAsync ("gameplay");
	}
	public void level8city()
	{
		Levels.levelnum = 8;
		this.load.SetActive (true);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("levelcity", 8); 
		SceneManager.LoadSceneAsync ("gameplay");
	}
	public void level9city()
	{
		Levels.levelnum = 9;
		this.load.SetActive (true);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("levelcity", 9); 
		SceneManager.LoadSceneAsync ("gameplay");
	}
	public void level10city()
	{
		Levels.levelnum = 10;
		this.load.SetActive (true);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("levelcity", 10); 
		SceneManager.LoadSceneAsync ("gameplay");
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
