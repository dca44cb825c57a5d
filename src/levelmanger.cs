/*
 * Sets up a driving level from two static selections: the 1-based level number in Levels.levelnum
 * and the car index in RotateBus.selectedCar. Start moves all five player car objects and the
 * camera to that level's spawn point, turns their steering off, shows the level's root object, and
 * then calls levelmanage. levelmanage applies the level's sky, lights and ambient audio, and
 * places its passenger objects at fixed world coordinates. Start then shows only the chosen car
 * body. The wait coroutine turns steering, the camera and the controls back on after three seconds
 * and plays the level's opening voice prompt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class levelmanger : MonoBehaviour
{
	/// <summary>
	/// Level root objects, indexed by Levels.levelnum - 1; Start shows only the current one and
	/// never hides the others.
	/// </summary>
	public GameObject[] levels;
	/// <summary>
	/// skybox1 is used by levels 11 to 17 and skybox2 by every other level from 1 to 20;
	/// levelmanage assigns it to RenderSettings.skybox.
	/// </summary>
	public Material skybox1;
	public Material skybox2;
	/// <summary>
	/// skylight and the three headlights are always toggled in opposite states: when the headlights
	/// are on, the skylight is off, and the reverse.
	/// </summary>
	public GameObject skylight;
	public GameObject headlight1;
	public GameObject headlight2;
	public GameObject headlight3;
	/// <summary>
	/// player through player5 are each sent to the same spawn point, and their steering is switched
	/// off and on together, so all five must carry an RCCCarControllerV2 component.
	/// </summary>
	public GameObject player;

	public GameObject player2;
	public GameObject player3;
	public GameObject player4;
	public GameObject player5;
	public GameObject control;
	public GameObject rcccam;
	/// <summary>
	/// Spawn markers, indexed like levels; only the marker's position and rotation are read.
	/// </summary>
	public GameObject[] playerposition;

	/// <summary>
	/// The passenger objects below keep their scene placement unless the current level's branch in
	/// levelmanage moves them.
	/// </summary>
	public GameObject child1;
	public GameObject child2;
	public GameObject child3;
	public GameObject child4;
	public GameObject child5;

	public GameObject doctor1;
	public GameObject doctor2;
	public GameObject doctor3;
	public GameObject doctor4;

	public GameObject police1;
	public GameObject police2;
	public GameObject police3;
	public GameObject police4;

	public GameObject banker1;
	public GameObject banker2;
	public GameObject carwash;
	public GameObject tree1;
	public GameObject tree2;


	/// <summary>
	/// Voice and ambient clips: wait plays the fuel and car-wash prompts, and levelmanage plays the
	/// rest.
	/// </summary>
	public AudioSource gotofuel;
	public AudioSource gotocarwash;
    public AudioSource city;

    public AudioSource offraod;
    public AudioSource pickchild1;
    public AudioSource pickdoctor1;
    public AudioSource pickperson1;
    public AudioSource pickcouple1;
    public AudioSource parkcar;

    /// <summary>
    /// Only one of car1 to car5 is left active, chosen in Start by RotateBus.selectedCar (0 selects
    /// car1 and 4 selects car5).
    /// </summary>
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;
   



	

	void Start ()
	
    {
       

        // Resets the global time scale and listener volume, in case either was changed before this
        // scene loaded, so the level runs at normal speed and can be heard.
        Time.timeScale = 1;
        AudioListener.volume = 1;
        
        // The level number is 1-based, so level 3 reads playerposition[2]. A value of 0, or one
        // beyond the array length, throws IndexOutOfRangeException here and stops the rest of
        // Start.
        player.transform.position = playerposition[Levels.levelnum-1].transform.position;
		player.transform.rotation = playerposition[Levels.levelnum - 1].transform.rotation;
        print(Levels.levelnum - 1);

        player2.transform.position = playerposition[Levels.levelnum - 1].transform.position;
        player2.transform.rotation = playerposition[Levels.levelnum - 1].transform.rotation;

        player3.transform.position = playerposition[Levels.levelnum - 1].transform.position;
        player3.transform.rotation = playerposition[Levels.levelnum - 1].transform.rotation;

        player4.transform.position = playerposition[Levels.levelnum - 1].transform.position;
        player4.transform.rotation = playerposition[Levels.levelnum - 1].transform.rotation;

        player5.transform.position = playerposition[Levels.levelnum - 1].transform.position;
        player5.transform.rotation = playerposition[Levels.levelnum - 1].transform.rotation;
        // The camera starts at the spawn point too but stays in its scene state until wait
        // activates it.
        rcccam.transform.position = playerposition[Levels.levelnum - 1].transform.position;
        rcccam.transform.rotation = playerposition[Levels.levelnum - 1].transform.rotation;
        // The coroutine runs only up to its first yield here, so the disablesteering calls below
        // still run before the enablesteering calls three seconds later.
        StartCoroutine(wait());
        player.GetComponent<RCCCarControllerV2>().disablesteering();
        player2.GetComponent<RCCCarControllerV2>().disablesteering();
        player3.GetComponent<RCCCarControllerV2>().disablesteering();
        player4.GetComponent<RCCCarControllerV2>().disablesteering();
        player5.GetComponent<RCCCarControllerV2>().disablesteering();

        print(Levels.levelnum - 1);
		// Activates the current level's root object. Index 0 is level 1.
		levels [Levels.levelnum - 1].SetActive (true);
        
        // Runs after the level root is active, so the sky, lights and passenger placement are
        // applied once the level's objects are visible.
        levelmanage ();
        // Each branch enables one car and disables the other four. A selectedCar outside 0 to 4
        // changes nothing, so every car keeps its state from the scene.
        if (RotateBus.selectedCar == 0)
        {
            car1.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
        }
        else if (RotateBus.selectedCar == 1)
        {
            car2.SetActive(true);
            car1.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
        }
        else if (RotateBus.selectedCar == 2)
        {
            car3.SetActive(true);
            car2.SetActive(false);
            car1.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
        }
        else if (RotateBus.selectedCar == 3)
        {
            car4.SetActive(true);
            car2.SetActive(false);
            car1.SetActive(false);
            car3.SetActive(false);
            car5.SetActive(false);
        }
        else if (RotateBus.selectedCar == 4)
        {
            car5.SetActive(true);
            car2.SetActive(false);
            car1.SetActive(false);
            car4.SetActive(false);
            car3.SetActive(false);
        }
    }

	/// <summary>
	/// Acts as the three-second start delay. After it, the camera, the control UI and all five
	/// steering controllers are turned on, and levels with a fuel or car-wash goal get their voice
	/// prompt.
	/// </summary>
	IEnumerator wait(){
		yield return new WaitForSeconds (3);
		rcccam.SetActive (true);
		control.SetActive (true);
		player.GetComponent<RCCCarControllerV2> ().enablesteering ();
        player2.GetComponent<RCCCarControllerV2>().enablesteering();
        player3.GetComponent<RCCCarControllerV2>().enablesteering();
        player4.GetComponent<RCCCarControllerV2>().enablesteering();
        player5.GetComponent<RCCCarControllerV2>().enablesteering();
        // Levels 1, 11, 16 and 20 get the fuel prompt, and levels 6 and 10 get the car-wash
        // prompt. Any other level gets no prompt from here; levelmanage plays its own clips at
        // load.
        if (Levels.levelnum == 1 || Levels.levelnum == 16 || Levels.levelnum == 20 || Levels.levelnum == 11)
        {
            gotofuel.Play();
        }
        else if (Levels.levelnum == 6 || Levels.levelnum == 10)
        {
            gotocarwash.Play();
        }

        
    }
	// Update is called once per frame
	void Update ()
	    {
        
    }
   /// <summary>
   /// Chooses the look and the passenger layout of the level from Levels.levelnum. Levels 1 to 10
   /// use the offroad ambience with the headlights on and skybox2. Levels 11 to 17 use the city
   /// ambience with the skylight on and skybox1. Levels 18 to 20 use the city ambience with the
   /// headlights on and skybox2. A value outside 1 to 20 matches no branch and leaves the scene as
   /// it is. Each call replays the clips, because Play restarts an AudioSource.
   /// </summary>
   public void levelmanage()
    {

        // Levels with no passengers (1, 3, 6, 10, 11, 13, 16, 20) only set the audio, lights and
        // sky. Level 3 and level 13 also play the parking prompt.
        if (Levels.levelnum == 1)
        {
            offraod.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);

            RenderSettings.skybox = skybox2;
        }
        else if (Levels.levelnum == 2)
        {
            offraod.Play();
            pickchild1.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            RenderSettings.skybox = skybox2;

            // Level 2 moves child1, child2, child3 and child5 to one row facing 180 degrees;
            // child4 is not moved.
            child1.transform.position = new Vector3(795.439f, -28.623f, 179.548f);
            child1.transform.eulerAngles = new Vector3(0f, 180f, 0f);
            child2.transform.position = new Vector3(788.462f, -28.63f, 179.572f);
            child2.transform.eulerAngles = new Vector3(0f, 180f, 0f);
            child3.transform.position = new Vector3(798.81f, -28.623f, 179.5486f);
            child3.transform.eulerAngles = new Vector3(0f, 180f, 0f);
            child5.transform.position = new Vector3(782.0826f, -28.623f, 179.5486f);
            child5.transform.eulerAngles = new Vector3(0f, 180f, 0f);

        }
        else if (Levels.levelnum == 3)
        {
            offraod.Play();
            parkcar.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            RenderSettings.skybox = skybox2;
        }
        else if (Levels.levelnum == 4)
        {
            offraod.Play();
            pickdoctor1.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            RenderSettings.skybox = skybox2;

            // The four doctors stand about 1.5 to 2 units apart along a line and all face 70
            // degrees.
            doctor1.transform.position = new Vector3(1039.25f, -28.81f, 737.09f);
            doctor1.transform.eulerAngles = new Vector3(0f, 70f, 0f);
            doctor2.transform.position = new Vector3(1041.56f, -28.81f, 732.3f);
            doctor2.transform.eulerAngles = new Vector3(0f, 70f, 0f);
            doctor3.transform.position = new Vector3(1040.97f, -28.81f, 733.92f);
            doctor3.transform.eulerAngles = new Vector3(0f, 70f, 0f);
            doctor4.transform.position = new Vector3(1040.36f, -28.81f, 735.61f);
            doctor4.transform.eulerAngles = new Vector3(0f, 70f, 0f);

        }
        else if (Levels.levelnum == 5)
        {
            offraod.Play();
            pickperson1.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            RenderSettings.skybox = skybox2;

            police1.transform.position = new Vector3(1165f, -28.13f, 421.73f);
            police1.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            police2.transform.position = new Vector3(1168.05f, -28.13f, 421.73f);
            police2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            police3.transform.position = new Vector3(1161.68f, -28.13f, 421.7281f);
            police3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            police4.transform.position = new Vector3(1171.34f, -28.13f, 421.7281f);
            police4.transform.eulerAngles = new Vector3(0f, 0f, 0f);
        }
        else if (Levels.levelnum == 6)
        {
            offraod.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            RenderSettings.skybox = skybox2;
            // Only levels 6 and 10 activate the car-wash object, which matches the car-wash prompt
            // that wait plays for those levels.
            carwash.SetActive(true);

        }
        else if (Levels.levelnum == 7)
        {
            offraod.Play();
            pickcouple1.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            RenderSettings.skybox = skybox2;

            // The two bankers are placed at nearly the same spots as child1 and child2 in level 2
            // (for example x 795.46 against 795.439). Both groups can share these objects'
            // positions because only one level's branch runs.
            banker1.transform.position = new Vector3(795.46f, -28.91f, 179.56f);
            banker1.transform.eulerAngles = new Vector3(0f, 180f, 0f);
            banker2.transform.position = new Vector3(788.42f, -28.91f, 179.56f);
            banker2.transform.eulerAngles = new Vector3(0f, 180f, 0f);
        }
        else if (Levels.levelnum == 8)
        {
            offraod.Play();
            pickchild1.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            RenderSettings.skybox = skybox2;
            child1.transform.position = new Vector3(1044.054f, -28.558f, 744.921f);
            child1.transform.eulerAngles = new Vector3(0f, 70f, 0f);
            child2.transform.position = new Vector3(1048.82f, -28.598f, 734.73f);
            child2.transform.eulerAngles = new Vector3(0f, 70f, 0f);
            doctor1.transform.position = new Vector3(1395.02f, -28.251f, 833.112f);
            doctor1.transform.eulerAngles = new Vector3(0f, -120f, 0f);
            doctor2.transform.position = new Vector3(1402.17f, -28.29f, 822.74f);
            doctor2.transform.eulerAngles = new Vector3(0f, -120f, 0f);
        }
        else if (Levels.levelnum == 9)
        {
            offraod.Play();
            pickperson1.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            RenderSettings.skybox = skybox2;
            // Level 9 and level 19 both hide tree1 and tree2. No other level activates them again,
            // so they keep their scene state on other levels.
            tree1.SetActive(false);
            tree2.SetActive(false);

            police1.transform.position = new Vector3(1349.85f, -28.55f, 1069.7f);
            police1.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            police2.transform.position = new Vector3(1345.26f, -28.55f, 1069.56f);
            police2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            banker1.transform.position = new Vector3(1200.682f, -28.764f, 1212.98f);
            banker1.transform.eulerAngles = new Vector3(0f, 90f, 0f);
            banker2.transform.position = new Vector3(1200.682f, -28.764f, 1221.49f);
            banker2.transform.eulerAngles = new Vector3(0f, 90f, 0f);
        }
        else if (Levels.levelnum == 10)
        {
            offraod.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            RenderSettings.skybox = skybox2;
            carwash.SetActive(true);

        }
        else if (Levels.levelnum == 11)
        {
            // Level 11 is a fuel level, like level 16. Its only setup is the city look; wait adds
            // the fuel prompt.
            city.Play();
            RenderSettings.skybox = skybox1;
            headlight1.SetActive(false);
            headlight2.SetActive(false);
            headlight3.SetActive(false);
            skylight.SetActive(true);
        }
        else if (Levels.levelnum == 12)
        {
            city.Play();
            pickchild1.Play();
            RenderSettings.skybox = skybox1;
            headlight1.SetActive(false);
            headlight2.SetActive(false);
            headlight3.SetActive(false);
            skylight.SetActive(true);
            // The city children get small individual yaw angles (2.888 and 1.269 degrees) instead
            // of one shared facing.
            child1.transform.position = new Vector3(929.848f, -29.155f, 2266.161f);
            child1.transform.eulerAngles = new Vector3(0f, 2.888f, 0f);
            child2.transform.position = new Vector3(934.978f, -29.126f, 2266.201f);
            child2.transform.eulerAngles = new Vector3(0f, 1.269f, 0f);
            child3.transform.position = new Vector3(933.96f, -29.126f, 2266.21f);
            child3.transform.eulerAngles = new Vector3(0f, 1.269f, 0f);
            child5.transform.position = new Vector3(928.88f, -29.126f, 2266.32f);
            child5.transform.eulerAngles = new Vector3(0f, 1.269f, 0f);
        }
        else if (Levels.levelnum == 13)
        {
            city.Play();
            parkcar.Play();
            headlight1.SetActive(false);
            headlight2.SetActive(false);
            headlight3.SetActive(false);
            skylight.SetActive(true);
            RenderSettings.skybox = skybox1;
        }
        else if (Levels.levelnum == 14)
        {
            city.Play();
            pickdoctor1.Play();
            headlight1.SetActive(false);
            headlight2.SetActive(false);
            headlight3.SetActive(false);
            skylight.SetActive(true);
            RenderSettings.skybox = skybox1;

            doctor1.transform.position = new Vector3(782.35f, -29.43172f, 2333.49f);
            doctor1.transform.eulerAngles = new Vector3(0f, -90f, 0f);
            doctor2.transform.position = new Vector3(782.33f, -29.43172f, 2335.24f);
            doctor2.transform.eulerAngles = new Vector3(0f, -90f, 0f);
            doctor3.transform.position = new Vector3(782.3309f, -29.43172f, 2336.693f);
            doctor3.transform.eulerAngles = new Vector3(0f, -90f, 0f);
            doctor4.transform.position = new Vector3(782.3309f, -29.43172f, 2331.96f);
            doctor4.transform.eulerAngles = new Vector3(0f, -90f, 0f);

        }
        else if (Levels.levelnum == 15)
        {
            city.Play();
            pickperson1.Play();
            headlight1.SetActive(false);
            headlight2.SetActive(false);
            headlight3.SetActive(false);
            skylight.SetActive(true);
            RenderSettings.skybox = skybox1;

            police1.transform.position = new Vector3(935.5126f, -29.43172f, 2371.409f);
            police1.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            police2.transform.position = new Vector3(930.5226f, -29.43172f, 2371.417f);
            police2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            police3.transform.position = new Vector3(933.86f, -29.43172f, 2371.409f);
            police3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            police4.transform.position = new Vector3(931.97f, -29.43172f, 2371.417f);
            police4.transform.eulerAngles = new Vector3(0f, 0f, 0f);

        }
        else if (Levels.levelnum == 16)
        {
            city.Play();
            RenderSettings.skybox = skybox1;
            headlight1.SetActive(false);
            headlight2.SetActive(false);
            headlight3.SetActive(false);
            skylight.SetActive(true);

        }
        else if (Levels.levelnum == 17)
        {
            city.Play();
            pickcouple1.Play();
            headlight1.SetActive(false);
            headlight2.SetActive(false);
            headlight3.SetActive(false);
            skylight.SetActive(true);
            RenderSettings.skybox = skybox1;

            // Level 17 reuses the exact positions and the -90 degree facing of doctor1 and doctor2
            // from level 14.
            banker1.transform.position = new Vector3(782.35f, -29.43172f, 2333.49f);
            banker1.transform.eulerAngles = new Vector3(0f, -90f, 0f);
            banker2.transform.position = new Vector3(782.33f, -29.43172f, 2335.24f);
            banker2.transform.eulerAngles = new Vector3(0f, -90f, 0f);

        }
        else if (Levels.levelnum == 18)
        {
            // Level 18 keeps the city ambience but switches to the headlight-and-skybox2 setup
            // used by levels 1 to 10. Levels 19 and 20 do the same.
            city.Play();
            pickchild1.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            RenderSettings.skybox = skybox2;

            child1.transform.position = new Vector3(748.352f, -29.284f, 2552.44f);
            child1.transform.eulerAngles = new Vector3(0f, 90f, 0f);
            child2.transform.position = new Vector3(748.35f, -29.31f, 2550.81f);
            child2.transform.eulerAngles = new Vector3(0f, 90f, 0f);
            doctor1.transform.position = new Vector3(895.5046f, -29.45f, 2474.87f);
            doctor1.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            doctor2.transform.position = new Vector3(912.43f, -29.46f, 2475f);
            doctor2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
        }
        else if (Levels.levelnum == 19)
        {
            city.Play();
            pickperson1.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            tree1.SetActive(false);
            tree2.SetActive(false);
            RenderSettings.skybox = skybox2;

            police1.transform.position = new Vector3(1073.48f, -29.343f, 2267.356f);
            police1.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            police2.transform.position = new Vector3(1087.52f, -29.341f, 2267.336f);
            police2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            banker1.transform.position = new Vector3(735.0082f, -29.446f, 2485.99f);
            banker1.transform.eulerAngles = new Vector3(0f, 180f, 0f);
            banker2.transform.position = new Vector3(731.31f, -29.44f, 2485.99f);
            banker2.transform.eulerAngles = new Vector3(0f, 180f, 0f);


        }
        else if (Levels.levelnum == 20)
        {
            // Level 20 has no passengers placed here. Its goal prompt is the fuel clip that wait
            // plays.
            city.Play();
            headlight1.SetActive(true);
            headlight2.SetActive(true);
            headlight3.SetActive(true);
            skylight.SetActive(false);
            RenderSettings.skybox = skybox2;

            
        }
    }
}
