/*
 * Does for the gameplay scene what IsChina does for the menu. In Awake it hides the timer image
 * and the second-variant images of the pause, level-complete, level-fail and wait panels when
 * LgManage reports the China region, and shows them otherwise.
 */
using UnityEngine;

public class PlayIsChina : MonoBehaviour {

	public GameObject Time_Image;
	//第一个变量标签
	[Header("pausepanel面板")]
	public GameObject p_I_Image2;
	public GameObject p_resume2;
	public GameObject p_restart2;
	public GameObject p_home2;
	//第二个变量标签
	[Header("levelcomplete面板")]
	public GameObject level_I_Image2;
	public GameObject level_next2;
	public GameObject level_Home2;
	public GameObject level_restart2;
	//第三个变量标签
	[Header("levelfail面板")]
	public GameObject levelfail_Image2;
	public GameObject levelfail_restart2;
	public GameObject levelfail_home2;

	//第四个变量标签
	[Header("wait面板")]
	public GameObject w_wff2;
	public GameObject w_ok2;
	// Use this for initialization
	void Awake () {

		// The flag is read only once, in Awake, so a region reply that arrives later does not
		// change these panels until the scene loads again. Before any reply the flag is false, so
		// the images show.
		if (LgManage.GetIsChina) {
			Time_Image.SetActive(false);
			p_I_Image2.SetActive(false);
			p_resume2.SetActive(false);
			p_restart2.SetActive(false);
			p_home2.SetActive(false);
			level_I_Image2.SetActive(false);
			level_next2.SetActive(false);
			level_Home2.SetActive(false);
			level_restart2.SetActive(false);
			levelfail_Image2.SetActive(false);
			levelfail_restart2.SetActive(false);
			levelfail_home2.SetActive(false);
			w_wff2.SetActive(false);
			w_ok2.SetActive(false);

		} else {
			Time_Image.SetActive(true);
			p_I_Image2.SetActive(true);
			p_resume2.SetActive(true);
			p_restart2.SetActive(true);
			p_home2.SetActive(true);
			level_I_Image2.SetActive(true);
			level_next2.SetActive(true);
			level_Home2.SetActive(true);
			level_restart2.SetActive(true);
			levelfail_Image2.SetActive(true);
			levelfail_restart2.SetActive(true);
			levelfail_home2.SetActive(true);
			w_wff2.SetActive(true);
			w_ok2.SetActive(true);
		}
	}
}
