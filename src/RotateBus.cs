/*
 * Runs the garage screen. Every frame it reads the saved coin total and whether the bus on the
 * lift is owned, then shows either the buy button or the select button to match. NextVehicle and
 * PrevVehicle lower the lift, change the shown index while the bus is hidden, and then raise it
 * again. BuyVehicles charges the price for that index and saves ownership, and SelectVehicle
 * copies the index into the static selectedCar. All progress is stored in PlayerPrefs under
 * "score" and "Car_1" to "Car_5".
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RotateBus : MonoBehaviour {

    /// <summary>
    /// Static, so its value is kept after this component is gone. Only SelectVehicle sets it.
    /// </summary>
    public static int selectedCar;

    public GameObject[] vehicles;

    public GameObject[] coinsImages;

    public GameObject buyBtn;
    public GameObject selectBtn;
    public GameObject notEnoughPane;
    public GameObject notEnoughPane1;
    public GameObject control;
    public GameObject addCoinBtn;

    public GameObject buyAllBtn;
    public GameObject PlayBtn;
    public Animator lift;

    public Text scoreText;

    int scores;
    /// <summary>
    /// Index of the bus now on the lift. It starts at 0, so bus i is saved under the key "Car_" +
    /// (i+1).
    /// </summary>
    int temp;
    public static RotateBus Instance;


    void Start () {

        // Only the first instance registers itself. A later one leaves the earlier reference in
        // place.
        if (Instance== null) {
            Instance = this;
     }
     if (AdManager.Num==0) {
         addCoinBtn.SetActive (false);
        }
      

        // Missing keys are seeded with 0, so a first run reads zero coins and no owned buses.
        // Existing values are never overwritten.
        if (!PlayerPrefs.HasKey ("score")) {
            PlayerPrefs.SetInt ("score", 0);
        }
        if (!PlayerPrefs.HasKey ("Car_1")) {
            PlayerPrefs.SetInt ("Car_1", 0);

        }
        if (!PlayerPrefs.HasKey ("Car_2")) {
            PlayerPrefs.SetInt ("Car_2", 0);

        }
        if (!PlayerPrefs.HasKey ("Car_3")) {
            PlayerPrefs.SetInt ("Car_3", 0);

        }
        if (!PlayerPrefs.HasKey ("Car_4")) {
            PlayerPrefs.SetInt ("Car_4", 0);

        }
        if (!PlayerPrefs.HasKey ("Car_5")) {
            PlayerPrefs.SetInt ("Car_5", 0);

        }
    }
    public void allCar()
    {

    }
    void Update () {

        scores = PlayerPrefs.GetInt ("score");
        scoreText.text = scores.ToString ();

        // For example, temp 2 checks "Car_3". Because this runs every frame, a purchase shows up
        // in the buttons on the next frame without any other call.
        if (PlayerPrefs.GetInt ("Car_" + (temp + 1)) == 1) {

            coinsImages [temp].SetActive (false);

            buyBtn.SetActive (false);
            selectBtn.SetActive (true);
            Debug.Log ("真或假" + LgManage.GetIsChina);
        } else {

            coinsImages [temp].SetActive (true);

            buyBtn.SetActive (true);
            selectBtn.SetActive (false);
        }

    }


    public void NextVehicle()
    {
        lift.SetBool ("Down", true);
        StartCoroutine (ChangeVehicleNext ());
    }
    IEnumerator ChangeVehicleNext(){
        control.SetActive (false);

        // The wait lets the lift's "Down" animation play before the bus is swapped.
        yield return new WaitForSeconds (1);


        // Wraps around: with five buses, index 4 goes to 0.
        if (temp == vehicles.Length - 1) {

          temp = 0;
        } else {
         temp++;

        }
        // coinsImages must be at least as long as vehicles. If the new bus is unowned, Update
        // shows its coin image again.
        for (int a = 0; a < vehicles.Length; a++) {
            vehicles [a].SetActive (false);
            coinsImages [a].SetActive (false);
        }

        vehicles [temp].SetActive (true);
        yield return new WaitForSeconds (2);
        lift.SetBool ("Down", false);

        // control is enabled again only once the lift is back up, so another press cannot start an
        // overlapping coroutine.
        control.SetActive (true);



    }


    public void PrevVehicle()
    {
        lift.SetBool ("Down", true);

        StartCoroutine (ChangeVehiclePrev ());
    }

    IEnumerator ChangeVehiclePrev()
    {
        control.SetActive (false);

        yield return new WaitForSeconds (1);


        // Wraps the other way: index 0 goes to the last bus.
        if (temp == 0) {

            temp = vehicles.Length - 1;

        } else {
            temp--;

        }
        for (int a = 0; a < vehicles.Length; a++) {
            vehicles [a].SetActive (false);
            coinsImages [a].SetActive (false);
        }
        vehicles [temp].SetActive (true);
        yield return new WaitForSeconds (2);
        lift.SetBool ("Down", false);

        control.SetActive (true);


    }


    public void SelectVehicle()
    {
        Debug.Log ("选择");
        selectedCar = temp;





    }

    public void BuyVehicles()
    {
        Debug.Log ("111");

        // The price is 1000 times the index. The first bus is free and leaves the score unchanged.
        // For example, 2500 coins at index 2 saves "Car_3" as 1 and the score as 500. scores holds
        // the value read by the last Update.
        if ((scores >= 0) && temp == 0 ) {

            PlayerPrefs.SetInt ("Car_1", 1);
            PlayerPrefs.SetInt ("score", scores);

        } else if ((scores >=1000 ) && temp == 1) {
            PlayerPrefs.SetInt ("Car_2", 1);
            PlayerPrefs.SetInt ("score", scores - 1000);

        } else if ((scores >= 2000) && temp == 2 ) {
            PlayerPrefs.SetInt ("Car_3", 1);
            PlayerPrefs.SetInt ("score", scores - 2000);

        } else if ((scores >=3000 ) && temp == 3) {
            PlayerPrefs.SetInt ("Car_4", 1);
            PlayerPrefs.SetInt ("score", scores - 3000);

        } else if ((scores >= 4000) && temp == 4 ) {
            PlayerPrefs.SetInt ("Car_5", 1);
            PlayerPrefs.SetInt ("score", scores -4000);

        } else {
            // Reached when the coins fall short of the price for this index, or when the index is
            // above 4.
            notEnoughPane.SetActive (true);

        }
    }



    /// <summary>
    /// Same purchase rules as BuyVehicles. Only the panel opened on failure is different.
    /// </summary>
    public void BuyVehiclesTwo()
    {
        Debug.Log ("111");

        if ((scores >= 0) && temp == 0 ) {

            PlayerPrefs.SetInt ("Car_1", 1);
            PlayerPrefs.SetInt ("score", scores);

        } else if ((scores >=1000 ) && temp == 1) {
            PlayerPrefs.SetInt ("Car_2", 1);
            PlayerPrefs.SetInt ("score", scores - 1000);

        } else if ((scores >= 2000) && temp == 2 ) {
            PlayerPrefs.SetInt ("Car_3", 1);
            PlayerPrefs.SetInt ("score", scores - 2000);

        } else if ((scores >=3000 ) && temp == 3) {
            PlayerPrefs.SetInt ("Car_4", 1);
            PlayerPrefs.SetInt ("score", scores - 3000);

        } else if ((scores >= 4000) && temp == 4 ) {
            PlayerPrefs.SetInt ("Car_5", 1);
            PlayerPrefs.SetInt ("score", scores -4000);

        } else {
            notEnoughPane1.SetActive (true);

        }
    }





    public void buyAllCar()
    {
        AdManager.Instance.BuyCars();
    }

    public void addCoin()
    {
        AdManager.Instance.addCoin();
    }







}
