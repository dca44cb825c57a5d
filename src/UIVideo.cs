/*
 * Wires a button that hides this UI when the toggle is off, plus a callback that hides it and adds
 * 3000 to the stored "score".
 */
using UnityEngine;
using UnityEngine.UI;

public class UIVideo : MonoBehaviour {

	[SerializeField]
	private Toggle togglel;

	[SerializeField]
	private Button button;

	void Start () {
		//给按钮增加点击事件
		button.onClick.AddListener (() => {
			if(togglel.isOn)
			{
				print("shipin");
				using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))  
				{  
					using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) 
					{
					}    
				} 
			}
			else
				//如果Toggle为非选中状态，则关闭UI
				this.gameObject.SetActive(false);
		});
	}

	public void VideoToggleCallback()
	{
		this.gameObject.SetActive(false);
		// GetInt returns 0 for a missing key, so the first credit stores 3000.
		PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score") + 3000);
	}
}
