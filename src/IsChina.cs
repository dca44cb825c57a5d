/*
 * Shows or hides a fixed set of menu panel images in Awake according to the region flag from
 * LgManage. It also chooses which of two level panels the country and city buttons open. When
 * GetIsChina is true, the second-variant images are hidden and Levelpanel or Levelpanel_city
 * opens; when it is false, the reverse happens.
 */
using UnityEngine;

public class IsChina : MonoBehaviour {
	//第一个变量标签
	[Header("Play面板")]
	public GameObject playImage2;
	public GameObject image2;
	//第二个变量标签
	[Header("Loading面板")]
	public GameObject loading2;
	public GameObject load_Image2;
	//第三个变量标签
	[Header("busselect面板")]
	public GameObject b_Image2;
	public GameObject back_Image2;
	public GameObject select_Image2;
	public GameObject buyBtn_Image2;
	public GameObject no_Image2;
	public GameObject ok_Image2;

	//第四个变量标签
	[Header("Select面板")]
	public GameObject s_Image2;
	public GameObject s_b_Image2;
	//第五个变量标签
	[Header("乡村/城市面板")]
	public GameObject Levelpanel;
	public GameObject Levelpanel2;
	public GameObject Levelpanel_city;
	public GameObject Levelpane_city2;
	// Use this for initialization
	void Awake () {
	
		// The flag holds only the last callback received; if Awake runs before GameGetIPCallBack
		// arrives, it reads the default false.
		if (LgManage.GetIsChina) {
			playImage2.SetActive(false);
			loading2.SetActive(false);
			load_Image2.SetActive(false);
			image2.SetActive(false);
			b_Image2.SetActive(false);
			back_Image2.SetActive(false);
			select_Image2.SetActive(false);
			buyBtn_Image2.SetActive(false);
			no_Image2.SetActive(false);
			ok_Image2.SetActive(false);
			s_Image2.SetActive(false);
			s_b_Image2.SetActive(false);
		} else {
			playImage2.SetActive(true);
			loading2.SetActive(true);
			load_Image2.SetActive(true);
			image2.SetActive(true);
			b_Image2.SetActive(true);
			back_Image2.SetActive(true);
			select_Image2.SetActive(true);
			buyBtn_Image2.SetActive(true);
			no_Image2.SetActive(true);
			ok_Image2.SetActive(true);
			s_Image2.SetActive(true);
			s_b_Image2.SetActive(true);
		}
	}
	/// <summary>
	/// Only one of the two country panels is switched on at a time, chosen by the same flag as in
	/// Awake.
	/// </summary>
	public void CountryButton ()
	{
		if (LgManage.GetIsChina) {
			Levelpanel.SetActive (true);
			Levelpanel2.SetActive (false);
				} 
		else {
			Levelpanel.SetActive (false);
			Levelpanel2.SetActive (true);
		}

	}
	
	public void CityButton()
	{
		Debug.Log ("城市按键");
		if (LgManage.GetIsChina) {
			Levelpanel_city.SetActive (true);
			Levelpane_city2.SetActive (false);
		}
		else {
			Levelpanel_city.SetActive (false);
			Levelpane_city2.SetActive (true);
		}
		 
	}
}
