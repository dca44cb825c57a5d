/*
 * Handles the in-game pause, resume, restart, home and next buttons. Pause disables the three
 * cars' steering, shows an ad, mutes sound and sets time scale to 0. Resume and waitrestart put
 * time and sound back. Next unlocks the following level in PlayerPrefs and advances the static
 * Levels.levelnum before reloading gameplay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


public class Controlmanager : MonoBehaviour {

	public GameObject Pausepane;
	
	public GameObject pause;
	public GameObject restart;
	public GameObject home;
	public GameObject next;
	public GameObject resume;
	
	public GameObject loding;
	
	public GameObject player1;
	public GameObject player2;
	public GameObject player3;

	public void rateus(){
	}

	public void Pause()
	{
        player1.GetComponent<RCCCarControllerV2>().disablesteering();
        player2.GetComponent<RCCCarControllerV2>().disablesteering();
        player3.GetComponent<RCCCarControllerV2>().disablesteering();
		AdManager.Instance.ShowAD ();
		AudioListener.volume = 0; 
		// While time scale is 0, scaled-time updates stop until Resume or waitrestart sets it back
		// to 1.
		Time.timeScale = 0;
	}
	public void PauseButton()
	{
        Debug.Log("暂停");
		// This only shows the panel; freezing the game is left to Pause.
		Pausepane.SetActive(true);
	}
	public void Resume()
	{
        player1.GetComponent<RCCCarControllerV2>().enablesteering();
        player2.GetComponent<RCCCarControllerV2>().enablesteering();
        player3.GetComponent<RCCCarControllerV2>().enablesteering();
		Time.timeScale = 1;
		AudioListener.volume = 1; 
		Pausepane.SetActive(false);
	}
	public void Restart()
	{
        loding.SetActive(true);
		Application.LoadLevelAsync("gameplay");
		StartCoroutine (waitrestart());
	}
	IEnumerator waitrestart()
	{
        // This wait counts scaled time, so it does not advance while time scale is 0.
        yield return new WaitForSeconds(2f);

        loding.SetActive(false);
		Pausepane.SetActive(false);
		Time.timeScale = 1;
		AudioListener.volume = 1; 
	}
	
	public void Home()
	{
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))  
		{  
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) 
			{
				jo.Call("GameYSPro");//游戏退出页面
			}    
		} 
        Debug.Log("返回主菜单");
        Application.LoadLevel("Main");
	}
	public void Next()
	{
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))  
		{  
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) 
			{
				jo.Call("GameYSPro");//游戏退出页面
			}    
		}
        Debug.Log("下一关");
		Time.timeScale = 1;
		AudioListener.volume = 0; 
		loding.SetActive (true);

        // Levels 10 and 20 go back to Main with no unlock and no change to levelnum.
        if (Levels.levelnum == 10 || Levels.levelnum == 20)
        {
            SceneManager.LoadSceneAsync("Main");
        }
        else {
            // Marks the next level unlocked; for example, levelnum 3 writes "level4" = "unlocked".
            // For a level outside 1..20 nothing is unlocked, but levelnum still increments.
            for (int i = 1; i <= 20; i++)
            {
                if (Levels.levelnum == i)
                {
                    PlayerPrefs.SetString("level" + (i + 1), "unlocked");
                    print(PlayerPrefs.GetString("level" + (i + 1)));
                }
            }
            Levels.levelnum = Levels.levelnum + 1;
            SceneManager.LoadSceneAsync("gameplay");
        }
        
    }

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
