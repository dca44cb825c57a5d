/*
 * Enables level buttons on the level menu from saved flags. For each n from 1 to 20, if the
 * PlayerPrefs string "level" + n equals "unlocked", button n-1 becomes interactable and its lock
 * image is hidden. Nothing is ever locked here, so a button that is not unlocked keeps the state
 * it has in the scene. Apart from level1, this script only reads the flags and never writes them.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {
    /// <summary>
    /// Both arrays are indexed by level number minus one and need at least 20 entries. Otherwise
    /// Start throws at the first missing index, and the later levels are not processed.
    /// </summary>
    public Button[] levelButtons;
    public Image[] lckedImage;
	// Use this for initialization
	void Start ()
    {
       
        // The flag is written before it is read, so level 1 is always playable, even on a first
        // run.
        PlayerPrefs.SetString("level1", "unlocked");
        if (PlayerPrefs.GetString("level1").Equals("unlocked"))
        {
            levelButtons[0].interactable = true;
           lckedImage[0].gameObject.SetActive(false);
        }
        // A missing key reads back as an empty string, so a level that was never unlocked stays as
        // it is. For example, if "level2" is absent, the condition is false and button 1 is left
        // untouched.
        if (PlayerPrefs.GetString("level2").Equals("unlocked"))
        {
            levelButtons[1].interactable = true;
            lckedImage[1].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level3").Equals("unlocked"))
        {
            levelButtons[2].interactable = true;
            lckedImage[2].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level4").Equals("unlocked"))
        {
            levelButtons[3].interactable = true;
            lckedImage[3].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level5").Equals("unlocked"))
        {
            levelButtons[4].interactable = true;
           lckedImage[4].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level6").Equals("unlocked"))
        {
            levelButtons[5].interactable = true;
            lckedImage[5].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level7").Equals("unlocked"))
        {
            levelButtons[6].interactable = true;
            lckedImage[6].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level8").Equals("unlocked"))
        {
            levelButtons[7].interactable = true;
            lckedImage[7].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level9").Equals("unlocked"))
        {
            levelButtons[8].interactable = true;
            lckedImage[8].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level10").Equals("unlocked"))
        {
            levelButtons[9].interactable = true;
            lckedImage[9].gameObject.SetActive(false);
        }




        if (PlayerPrefs.GetString("level11").Equals("unlocked"))
        {
            levelButtons[10].interactable = true;
            lckedImage[10].gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString("level12").Equals("unlocked"))
        {
            levelButtons[11].interactable = true;
            lckedImage[11].gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString("level13").Equals("unlocked"))
        {
            levelButtons[12].interactable = true;
            lckedImage[12].gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString("level14").Equals("unlocked"))
        {
            levelButtons[13].interactable = true;
           lckedImage[13].gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString("level15").Equals("unlocked"))
        {
            levelButtons[14].interactable = true;
            lckedImage[14].gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString("level16").Equals("unlocked"))
        {
            levelButtons[15].interactable = true;
            lckedImage[15].gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString("level17").Equals("unlocked"))
        {
            levelButtons[16].interactable = true;
            lckedImage[16].gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString("level18").Equals("unlocked"))
        {
            levelButtons[17].interactable = true;
            lckedImage[17].gameObject.SetActive(false);
        }


        if (PlayerPrefs.GetString("level19").Equals("unlocked"))
        {
            levelButtons[18].interactable = true;
            lckedImage[18].gameObject.SetActive(false);
        }

        // The last level checked. A level 21 would need its own block and a 21st button and image.
        if (PlayerPrefs.GetString("level20").Equals("unlocked"))
        {
            levelButtons[19].interactable = true;
            lckedImage[19].gameObject.SetActive(false);
        }




    }

    // Update is called once per frame
    void Update ()
    {
		
	}
}
