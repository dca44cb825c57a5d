/*
 * Keeps one persistent object that asks the Android activity for the region through GameGetIP. The
 * reply arrives through GameGetIPCallBack and is stored in a static flag that GetIsChina returns.
 */
using UnityEngine;



public class LgManage : MonoBehaviour {

	//判断中国非中国地区
	private static bool isChina;
	//单例
	public static  LgManage instance;
	void Start () {
		if (LgManage.instance != null)
		{
			Destroy(gameObject);
			return;
		}
		LgManage.instance = this;
	}

	/// <summary>
	/// 获取是否中国
	/// </summary>
	public static bool  GetIsChina{
		get
		{
			return isChina;
		}
	}

	void Awake () {
		DontDestroyOnLoad (gameObject);
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))  
        {  
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) 
			{
							jo.Call("GameGetIP");
			}    
        }  
	}
	public void GameGetIPCallBack(string isC)
	{
		// Any reply other than the exact string "true", including null, sets the flag to false.
		if (isC == "true")//中国
		{
			isChina = true;
		}
		else
		{
			isChina = false;
		}
	}
	
}
