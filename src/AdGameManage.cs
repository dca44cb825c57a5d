/*
 * Forwards two menu button presses to named methods on the current Android activity through
 * UnityPlayer. When the native side calls GameSPCallBack back, it adds 1000 to the stored "score"
 * preference.
 */
using UnityEngine;

public class AdGameManage : MonoBehaviour {

	public void PlayButton()
	{
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))  
		{  
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) 
			{
				jo.Call("GameYSPro");
			}    
		}
		Debug.Log("开始");
	}
	public void ViewButton()
	{
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))  
		{  
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) 
			{
				jo.Call("GameSP");
			}    
		}
		Debug.Log("视频");
	}
	public void GameSPCallBack()//视频
	{
		PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score") + 1000);
	}
}
