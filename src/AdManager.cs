/*
 * Connects the game to the Android host activity and then hands off to the main scene. On Start it
 * keeps one persistent instance, asks the activity for a number, and loads "main". Calls into Java
 * go through UnityPlayer.currentActivity by method name. GetNumCallback stores a parsed string in
 * the static Num, and the two purchase callbacks add coins to the saved "score" integer.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class AdManager : MonoBehaviour
{
    /// <summary>
    /// Holds the first AdManager that ran Start; any later copy destroys itself.
    /// </summary>
    public static AdManager Instance = null;
    public static int Num;

    public void GetNumCallback(string s)
    {
        // int.Parse throws on non-numeric or out-of-range text and then leaves Num unchanged; for
        // example "3" sets Num to 3.
        Num = int.Parse(s);
    }
    void Start()
    {
        if (Instance == null)
        {
            Instance = this;
            // Keeps this object alive through the LoadScene call below, so Instance stays usable
            // in later scenes.
            DontDestroyOnLoad(this);
        }
        else
        {
            Destroy(gameObject);
        }
        GetNums();

        // Loads in single mode, which unloads the current scene; only objects marked
        // DontDestroyOnLoad carry over.
        SceneManager.LoadScene("main");

    }
    public void GetNums()
    {
        Debug.Log("-------------111-------------");

        // The using blocks release the Java references as soon as the call returns.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("GameYSPro");
            }
        }
    }
    //显示广告
    public void ShowAD()
    {
        Debug.Log("-------------广告-------------");

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("GameYS");
            }
        }
    }
    //游戏结束
    public void GameOver()
    {
        Debug.Log("-------------游戏结束-----------");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Makes the same Java call as ShowAD.
                jo.Call("GameYS");
            }

        }
    }

    //激励视频
    public void ShowVideo()
    {
        Debug.Log("-------------视频-------------");

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {

            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {

            }
        }
    }
    //视频播放完
    public void VideoCallBack()
    {
    }

    //汽车解锁
    public void BuyCars()
    {
        Debug.Log("-------------内购-------------");
      
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {

                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {

                }
            }
        
    }
    //汽车解锁解锁完
    public void BuyCarCallBack()
    {
         // GetInt returns 0 for a missing key, so the first grant gives 30000; a saved 500 becomes
         // 30500.
         PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score")+30000);
    }
    //金币解锁
    public void addCoin()
    {
        Debug.Log("-------------内购-------------");
        
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {

                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {

                }
            }
        
    }
    //金币解锁完
    public void addCoinCallBack()
    {
        // Same pattern with 3000; for example, 0 becomes 3000.
        PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score")+3000);
    }
    public void gengduo()
    {
        Debug.Log("-------------内购-------------");
        
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {

                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {

                }
            }
            
        
    }
}
