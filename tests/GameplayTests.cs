/*
 * Plays the gameplay scene through scripted trigger and time commands. The checks cover the level
 * setup and the three-second handover of the controls, as well as the pause menu and moving to the
 * next level. They also cover each kind of bus stop an Endpoint reacts to and the passenger and
 * door scripts. Wait advances the engine clock, so each assertion is pinned to a point in seconds
 * after the last command. The passenger and door checks reach some fields by reflection, so
 * renaming those fields breaks the tests only when they run.
 */
using System.Linq;
using SWS;
using UnityEngine;
using Xunit;

public class GameplayTests : GameTest
{
    /// <summary>
    /// Single throws unless exactly one object carries the tag, so a missing or duplicated stop
    /// fails the test.
    /// </summary>
    static GameObject Stop(string tag) => GameObject.FindGameObjectsWithTag(tag).Single();

    /// <summary>
    /// Plays the level until the controls are handed over, then the bus reaches that stop.
    /// </summary>
    Endpoint Arrive(int level, string stop)
    {
        Play(level);
        // Three seconds covers the handover, so the bus is under control when it arrives.
        Wait(3);
        // Clearing here leaves in Lines only what the arrival itself prints.
        Clear();
        Program.Do("enter Endpoint " + stop);
        return Live<Endpoint>();
    }

    [Fact]
    public void LevelSetupPlacesTheBusesAndHandsOverAfterThreeSeconds()
    {
        Play(11);
        levelmanger level = Live<levelmanger>();
        // Level numbers are one-based and the arrays are zero-based, so level 11 reads spawn point
        // 10 and level object 10.
        Transform start = level.playerposition[10].transform;
        // All five buses and the camera rig must share the spawn position and rotation.
        foreach (GameObject placed in new[] { level.player, level.player2, level.player3, level.player4, level.player5, level.rcccam })
        {
            Assert.Equal(start.position, placed.transform.position);
            Assert.Equal(start.eulerAngles, placed.transform.eulerAngles);
        }
        Assert.True(level.levels[10].activeSelf);
        Assert.False(level.levels[0].activeSelf);
        // The constructor resets selectedCar to 0, so the first bus model is the one shown.
        Assert.True(level.car1.activeSelf);
        Assert.False(level.player.GetComponent<RCCCarControllerV2>().steering);
        Assert.False(level.rcccam.activeSelf);

        // Once the three seconds have passed, the camera, the controls and steering come on and
        // the level 11 hint sound plays.
        Wait(3);
        Assert.True(level.rcccam.activeSelf);
        Assert.True(level.control.activeSelf);
        Assert.True(level.player3.GetComponent<RCCCarControllerV2>().steering);
        Assert.True(level.player4.GetComponent<RCCCarControllerV2>().steering);
        Assert.True(level.player5.GetComponent<RCCCarControllerV2>().steering);
        Assert.Contains("sound levelmanger.gotofuel", Lines);
    }

    [Fact]
    public void CountryAndCityLevelsSetSkyLightsPeopleAndHint()
    {
        // Going back from the first bus wraps to the last one. The three-second wait lets the
        // garage lift finish before the choice is confirmed, so level 6 shows car5.
        Live<RotateBus>().PrevVehicle();
        Wait(3);
        Live<RotateBus>().SelectVehicle();
        Play(6);
        levelmanger level = Live<levelmanger>();
        Assert.Same(level.skybox2, RenderSettings.skybox);
        Assert.True(level.headlight3.activeSelf);
        Assert.False(level.skylight.activeSelf);
        Assert.True(level.carwash.activeSelf);
        Assert.True(level.car5.activeSelf);
        Assert.False(level.car1.activeSelf);
        Wait(3);
        Assert.Contains("sound levelmanger.gotocarwash", Lines);

        // Clearing after Home means the check that no goto sound plays looks only at level 14's
        // output.
        Home();
        Clear();
        Play(14);
        level = Live<levelmanger>();
        // Level 14 is set up the other way from level 6, with skybox1, the sky light on and no
        // headlight. The doctor is placed at a fixed point, and its sound plays during setup
        // rather than after the handover.
        Assert.Same(level.skybox1, RenderSettings.skybox);
        Assert.False(level.headlight1.activeSelf);
        Assert.True(level.skylight.activeSelf);
        Assert.Equal(new Vector3(782.35f, -29.43172f, 2333.49f), level.doctor1.transform.position);
        Assert.Contains("sound levelmanger.pickdoctor1", Lines);
        Wait(3);
        Assert.True(level.control.activeSelf);
        Assert.DoesNotContain(Lines, line => line.StartsWith("sound levelmanger.goto"));
    }

    [Fact]
    public void PauseMenuPausesResumesRestartsAndGoesHome()
    {
        Play(4);
        Controlmanager menu = Live<Controlmanager>();
        Clear();
        // Pausing stops time and sound, takes away steering and makes one Android call.
        menu.Pause();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(menu.player3.GetComponent<RCCCarControllerV2>().steering);
        Assert.Contains("android GameYS", Lines);
        menu.PauseButton();
        Assert.True(menu.Pausepane.activeSelf);
        // Resume must restore the scale and the volume to 1 and give steering back.
        menu.Resume();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.True(menu.player3.GetComponent<RCCCarControllerV2>().steering);
        Assert.False(menu.Pausepane.activeSelf);

        // The loading panel shows at once, and 0.1 s later a new Controlmanager exists with level
        // 4 (index 3) loaded again.
        menu.Restart();
        Assert.True(menu.loding.activeSelf);
        Wait(0.1f);
        Assert.NotSame(menu, Live<Controlmanager>());
        Assert.True(Live<levelmanger>().levels[3].activeSelf);
        Home();
        Assert.NotNull(Live<Levels>());
    }

    [Fact]
    public void NextUnlocksTheFollowingLevelOrGoesHomeAfterTenAndTwenty()
    {
        Play(1);
        // Next from level 1 saves level2 as "unlocked", sets levelnum to 2 and loads that level.
        Live<Controlmanager>().Next();
        Wait(0.1f);
        Assert.Equal("unlocked", PlayerPrefs.GetString("level2"));
        Assert.Equal(2, Levels.levelnum);
        Assert.True(Live<levelmanger>().levels[1].activeSelf);
        Home();
        // Levels 10 and 20 are the last of their sets. Next returns to the menu, keeps levelnum
        // and writes no key for level 11 or 21.
        foreach (int last in new[] { 10, 20 })
        {
            Play(last);
            Live<Controlmanager>().Next();
            Wait(0.1f);
            Assert.NotNull(Live<Levels>());
            Assert.Equal(last, Levels.levelnum);
            Assert.False(PlayerPrefs.HasKey("level" + (last + 1)));
        }
    }

    [Fact]
    public void PickThenDropDrivesOnAndCompletesTheLevel()
    {
        Endpoint end = Arrive(1, "pick");
        // No object carries the pick tag after arrival, so the stop is gone, and the bus is held
        // kinematic while boarding runs.
        Assert.Empty(GameObject.FindGameObjectsWithTag("pick"));
        Assert.True(end.rb.isKinematic);
        Assert.True(end.animenable1.activeSelf);
        Assert.True(end.busanim1.GetComponent<Animator>().GetBool("Buss"));
        splineMove walk = end.anim1.GetComponent<splineMove>();
        // The walker runs its path in reverse from point 9 and moves onto the path when it starts.
        Assert.True(walk.enabled && walk.reverse && walk.moveToPath && walk.onStart);
        Assert.Equal(9, walk.startPoint);
        Assert.Contains("sound Endpoint.pick", Lines);
        // After 19 seconds the bus is free, the boarding flag is off and the drop hint plays.
        // Level 1 does not complete on the pick alone.
        Wait(19);
        Assert.False(end.rb.isKinematic);
        Assert.False(end.busanim1.GetComponent<Animator>().GetBool("Buss"));
        Assert.Contains("sound Endpoint.drop", Lines);
        Assert.False(end.levelcomplete.activeSelf);

        Program.Do("enter Endpoint drop");
        // The drop stop starts its standing passengers and turns off its own collider.
        Assert.True(Stop("drop").GetComponent<Standingpasenger>().enabled);
        Assert.False(Stop("drop").GetComponent<BoxCollider>().enabled);
        Assert.True(end.endcam.activeSelf);
        // The level completes 14 seconds after the drop. Level 2 is unlocked, time stops and
        // steering is taken away.
        Wait(14);
        Assert.True(end.levelcomplete.activeSelf);
        Assert.Equal("unlocked", PlayerPrefs.GetString("level2"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(end.GetComponent<RCCCarControllerV2>().steering);
    }

    [Fact]
    public void PickOnALevelThatCompletes()
    {
        Endpoint end = Arrive(4, "pick");
        Assert.Contains("sound Endpoint.picklittle", Lines);
        // On level 4 the pick itself ends the level. The back camera comes on after 4 s and the
        // level completes at 15 s, with the bus left kinematic, unlike level 1.
        Wait(4);
        Assert.True(end.backcam.activeSelf);
        Assert.False(end.camrotation1.activeSelf);
        Assert.False(end.busanim2.GetComponent<Animator>().enabled);
        Wait(11);
        Assert.True(end.levelcomplete.activeSelf);
        Assert.Equal("unlocked", PlayerPrefs.GetString("level5"));
        Assert.True(end.rb.isKinematic);
    }

    [Fact]
    public void DropOnLevelTenDrivesOnWhilePassengersStandUp()
    {
        Endpoint end = Arrive(10, "drop");
        Standingpasenger riders = Stop("drop").GetComponent<Standingpasenger>();
        // At 1.1 s this part is hidden. The bus is freed only at 10.1 s, when the station sound
        // plays.
        Wait(1.1f);
        Assert.False(riders.part.activeSelf);
        Wait(9);
        Assert.False(end.rb.isKinematic);
        Assert.Contains("sound Endpoint.metrostation", Lines);
        Assert.False(riders.s1.activeSelf);
        // At 11.1 s the seated riders p1 and p2 are replaced by the standing ones s1 and s2. By
        // 17.1 s the bus animation stops, yet the level stays open.
        Wait(1);
        Assert.True(riders.s1.activeSelf && riders.s2.activeSelf);
        Assert.False(riders.p1.activeSelf || riders.p2.activeSelf);
        Wait(6);
        Assert.False(end.busanim3.GetComponent<Animator>().GetBool("Buss"));
        Assert.False(end.levelcomplete.activeSelf);
    }

    [Fact]
    public void ParkCompletesTheLevel()
    {
        Endpoint end = Arrive(3, "park");
        // The park stop is removed on arrival and the level completes 6 seconds later, unlocking
        // level 4.
        Assert.Empty(GameObject.FindGameObjectsWithTag("park"));
        Assert.True(end.rb.isKinematic);
        Assert.Contains("sound Endpoint.parkmetro", Lines);
        Wait(6);
        Assert.True(end.levelcomplete.activeSelf);
        Assert.Equal("unlocked", PlayerPrefs.GetString("level4"));
    }

    [Fact]
    public void PickpWalksTwoPassengersInAndDrivesOn()
    {
        Endpoint end = Arrive(5, "pickp");
        // Anim3 and Anim4 are fields separate from anim3 and anim4. The capitalised ones are
        // checked for being shown, the lower-case ones for their walkers.
        Assert.True(end.Anim3.activeSelf && end.Anim4.activeSelf);
        Assert.False(end.Anim1.activeSelf);
        splineMove walk = end.anim3.GetComponent<splineMove>();
        Assert.True(walk.enabled);
        Assert.Equal(7, walk.startPoint);
        Assert.Equal(6, end.anim4.GetComponent<splineMove>().startPoint);
        // The bus is freed and the end camera shown at 9.1 s. At 18.1 s the walker has stopped,
        // the drop hint plays and the end camera is off again.
        Wait(9.1f);
        Assert.False(end.rb.isKinematic);
        Assert.True(end.endcam.activeSelf);
        Assert.False(end.backcam.activeSelf);
        Wait(9);
        Assert.False(walk.enabled);
        Assert.Contains("sound Endpoint.drop", Lines);
        Assert.False(end.endcam.activeSelf);
        Assert.False(end.levelcomplete.activeSelf);
    }

    [Fact]
    public void DroppOnLevelThreeCompletesTheLevel()
    {
        Endpoint end = Arrive(3, "dropp");
        Assert.True(Stop("dropp").GetComponent<Standingpasenger>().enabled);
        Assert.True(end.Anim4.activeSelf);
        // At 4.1 s the seated passenger is hidden and the other walker script takes over. The
        // level completes at 15.1 s.
        Wait(4.1f);
        Assert.False(end.sitp3.activeSelf);
        Assert.True(end.anim4.GetComponent<SplineMove2>().enabled);
        Assert.Contains("sound Endpoint.dropp", Lines);
        Wait(11);
        Assert.True(end.levelcomplete.activeSelf);
        Assert.Equal("unlocked", PlayerPrefs.GetString("level4"));
    }

    [Fact]
    public void DropallOnLevelEightDrivesOnWhileAllStandUp()
    {
        Endpoint end = Arrive(8, "dropall");
        Standingpassengerall riders = Stop("dropall").GetComponent<Standingpassengerall>();
        Assert.True(riders.enabled);
        // Passengers sitp1 and sitp4 are hidden at 4.1 s. At 11.2 s the bus is free, "kmkm" has
        // been printed and s1 to s4 stand while p3 is hidden.
        Wait(4.1f);
        Assert.False(end.sitp1.activeSelf || end.sitp4.activeSelf);
        Wait(7.1f);
        Assert.False(end.rb.isKinematic);
        Assert.Contains("kmkm", Lines);
        Assert.Contains("sound Endpoint.metrostation", Lines);
        Assert.True(riders.s1.activeSelf && riders.s4.activeSelf);
        Assert.False(riders.p3.activeSelf);
        Assert.False(end.levelcomplete.activeSelf);
    }

    [Fact]
    public void PickallWalksFourPassengersInAndDrivesOn()
    {
        Endpoint end = Arrive(9, "pickall");
        // The four walkers start at points 9, 7, 7 and 6 of their paths.
        Assert.Equal(new[] { 9, 7, 7, 6 }, new[] { end.anim1, end.anim2, end.anim3, end.anim4 }.Select(a => a.GetComponent<splineMove>().startPoint));
        Assert.True(end.Anim1.activeSelf && end.Anim4.activeSelf);
        // The bus waits 16.1 s for four passengers, against 9.1 s for two on level 5. The drop
        // hint follows by 22.1 s.
        Wait(16.1f);
        Assert.False(end.rb.isKinematic);
        Assert.False(end.anim2.GetComponent<splineMove>().enabled);
        Wait(6);
        Assert.Contains("sound Endpoint.drop", Lines);
        Assert.False(end.busanim1.GetComponent<Animator>().GetBool("Buss"));
    }

    [Fact]
    public void HittingACarFailsTheLevel()
    {
        Endpoint end = Arrive(1, "car");
        // The fail sound plays on contact, but the fail panel appears only a second later, when
        // time, sound and steering are stopped.
        Assert.Contains("sound Endpoint.fail", Lines);
        Assert.False(end.levelfail.activeSelf);
        Wait(1);
        Assert.True(end.levelfail.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(end.GetComponent<RCCCarControllerV2>().steering);
    }

    [Fact]
    public void PassengersAtTheDoorSwapAndOpenIt()
    {
        Play(1);
        Animenable door = Live<Animenable>();
        // Each tag pX hides civilianX and shows the field named after the tag. Substring(1)
        // removes the "p", so "p444" pairs with civilian444.
        foreach (string tag in new[] { "p1", "p2", "p3", "p4", "p5", "p6", "p7", "p8", "p11", "p22", "p44", "p444", "p55", "p66" })
        {
            Program.Do("enter Animenable " + tag);
            Assert.False(((GameObject)typeof(Animenable).GetField("civilian" + tag.Substring(1)).GetValue(door)).activeSelf);
            Assert.True(((GameObject)typeof(Animenable).GetField(tag).GetValue(door)).activeSelf);
        }
        Assert.True(door.upercam2.GetComponent<RCCCarCamera>().enabled);
        Assert.True(door.upercam.GetComponent<camrotate2>().enabled);
        // Two seconds after the last passenger the door opens and level 1 shows the first outside
        // camera. That camera is off again by 3 s, and the door is closed by 18 s.
        Wait(2);
        Assert.True(door.outcam.activeSelf);
        Assert.False(door.outcam2.activeSelf);
        Assert.True(door.door1.enabled);
        Assert.True(door.door1.GetBool("door1"));
        Assert.False(door.upercam.activeSelf);
        Wait(1);
        Assert.False(door.outcam.activeSelf);
        Wait(15);
        Assert.False(door.door1.GetBool("door1"));
    }

    [Fact]
    public void CityLevelsShowTheSecondOutsideCamera()
    {
        Play(14);
        Animenable door = Live<Animenable>();
        Program.Do("enter Animenable p4");
        Wait(2);
        // On level 14 the second outside camera is used instead of the first.
        Assert.True(door.outcam2.activeSelf);
        Assert.False(door.outcam.activeSelf);
    }

    [Fact]
    public void SecondDoorAndWalkEndSeatThePassengers()
    {
        Play(1);
        animenable2 door = Live<animenable2>();
        // Passenger p4 swaps with civilian4 and brings up the front camera. The end camera comes
        // on a second after p3, and both cameras are off half a second later.
        Program.Do("enter animenable2 p4");
        Assert.False(door.civilian4.activeSelf);
        Assert.True(door.p4.activeSelf && door.frontcam.activeSelf);
        Program.Do("enter animenable2 p3");
        Assert.True(door.p3.activeSelf);
        Wait(1);
        Assert.True(door.endcam.activeSelf);
        Wait(0.5f);
        Assert.False(door.endcam.activeSelf || door.frontcam.activeSelf);

        Waypointend path = Live<Waypointend>();
        // Waypoint turns anim2 to a yaw of -30 at once and swaps the walking people for the seated
        // ones 0.3 s later.
        path.Waypoint();
        Assert.Equal(new Vector3(0, -30, 0), path.anim2.transform.eulerAngles);
        Assert.False(path.sitperson1.activeSelf);
        Wait(0.3f);
        Assert.True(path.sitperson1.activeSelf && path.sitperson2.activeSelf);
        Assert.False(path.person1.activeSelf || path.person2.activeSelf);
    }

    [Fact]
    public void SteeringWheelCamerasAndSteer()
    {
        Play(1);
        Controlchange1 wheel = Live<Controlchange1>();
        // The first call turns wheel steering on for the blue bus, and the second turns it off for
        // the white one.
        wheel.Control();
        Assert.True(wheel.blue.GetComponent<RCCCarControllerV2>().steeringWheelControl);
        wheel.Control();
        Assert.False(wheel.white.GetComponent<RCCCarControllerV2>().steeringWheelControl);

        changecam cams = Live<changecam>();
        // Each call swaps which of the two camera rigs is active.
        cams.ChangeCamera();
        Assert.True(cams.rcc2.activeSelf);
        Assert.False(cams.rcc1.activeSelf);
        cams.ChangeCamera();
        Assert.True(cams.rcc1.activeSelf);
        Assert.False(cams.rcc2.activeSelf);

        Transform steer = Live<Steermove>().transform;
        // A click at screen 0,0 moves the steer object to z 10 and one at 400,300 to z 100, with x
        // and y staying 0.
        Program.Do("click 0 0");
        Assert.Equal(new Vector3(0, 0, 10), steer.position);
        Program.Do("click 400 300");
        Assert.Equal(new Vector3(0, 0, 100), steer.position);
    }

    [Fact]
    public void TriggersAndSwitchesTurnTheirObjectsOn()
    {
        Play(1);
        Cubeon cube = Live<Cubeon>();
        // Cubeon ignores a car and reacts only to the bus.
        Program.Do("enter Cubeon car");
        Assert.False(cube.cube1.activeSelf);
        Program.Do("enter Cubeon bus");
        Assert.True(cube.cube1.activeSelf);
        Cubeobjon swap = Live<Cubeobjon>();
        Program.Do("enter Cubeobjon bus");
        Assert.True(swap.cube1.activeSelf);
        Assert.False(swap.obj.activeSelf);
        dooropen door = Live<dooropen>();
        Program.Do("enter dooropen bus");
        // After the bus enters, the door animation flag is set and the component compares equal to
        // null, so the trigger destroys it.
        Assert.True(door.door.GetComponent<Animator>().GetBool("shatar1"));
        Assert.True(door == null);

        // These objects are already on when the level loads, with no command sent.
        Assert.True(Live<enable>().obj.activeSelf);
        Assert.True(Live<gamescript>().ggame.activeSelf && Live<gamescript>().ggame2.activeSelf);
        Needlepress needle = Live<Needlepress>();
        needle.pres();
        Assert.True(needle.nedl.GetBool("needle"));
        needle.unpres();
        Assert.False(needle.nedl.GetBool("needle"));
    }
}
