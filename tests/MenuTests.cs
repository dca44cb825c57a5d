/*
 * Drives the main menu scene: the privacy prompt, level buttons and unlocks, the garage, bus
 * colours, the loading bar and the video button. Unlocks, purchases and the score live in
 * PlayerPrefs, so a test sees them only once the menu has been rebuilt by going to a level and
 * back Home. Garage checks wait 3 seconds after each bus change so the lift animation finishes
 * before the next step.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void PrivacyIsAcceptedOnceAndRemembered()
    {
        Levels menu = Live<Levels>();
        Assert.True(menu.privacy.activeSelf);
        Assert.False(menu.menuBtns.activeSelf);
        // Accepting saves PrivacyPolicy as 1 and swaps the prompt for the menu buttons.
        menu.waitforPolicy();
        Assert.Equal(1, PlayerPrefs.GetInt("PrivacyPolicy"));
        Assert.False(menu.privacy.activeSelf);
        Assert.True(menu.menuBtns.activeSelf);

        // After a reload the saved flag keeps the prompt hidden.
        Play(1);
        Home();
        menu = Live<Levels>();
        Assert.False(menu.privacy.activeSelf);
        Assert.True(menu.menuBtns.activeSelf);
        // The link button prints an open line for the policy page.
        menu.policylnk();
        Assert.Contains("open https://renroliainc.wordpress.com/", Lines);
    }

    [Fact]
    public void SavedUnlocksOpenTheirLevelButtons()
    {
        UIManager levels = Live<UIManager>();
        Assert.True(levels.levelButtons[0].interactable);
        Assert.False(levels.lckedImage[0].gameObject.activeSelf);
        Assert.False(levels.levelButtons[1].interactable);

        // Every level except 7 is unlocked, and the menu reloads so the buttons read the saved
        // keys. Button n sits at index n - 1, and only level 7 stays locked with its lock image.
        for (int n = 2; n <= 20; n++)
            if (n != 7)
                PlayerPrefs.SetString("level" + n, "unlocked");
        Play(1);
        Home();
        levels = Live<UIManager>();
        for (int n = 1; n <= 20; n++)
        {
            Assert.Equal(n != 7, levels.levelButtons[n - 1].interactable);
            Assert.Equal(n == 7, levels.lckedImage[n - 1].gameObject.activeSelf);
        }
    }

    [Fact]
    public void LevelButtonsStartTheirLevel()
    {
        Live<Levels>().LevelSelection(12);
        Wait(0.1f);
        Assert.Equal(12, Levels.levelnum);
        Assert.True(Live<levelmanger>().levels[11].activeSelf);
        Home();

        // The ten city buttons are found by name, from level1city to level10city. They start
        // levels 1 to 10, the same numbers the first ten country buttons use.
        Live<Levelscity>().PanelActive();
        Assert.True(Live<Levelscity>().Levelpanel.activeSelf);
        for (int n = 1; n <= 10; n++)
        {
            // Fetched again on each pass, because Home loads a new menu.
            Levelscity city = Live<Levelscity>();
            typeof(Levelscity).GetMethod("level" + n + "city").Invoke(city, null);
            Assert.True(city.load.activeSelf);
            Wait(0.1f);
            Assert.Equal(n, Levels.levelnum);
            Assert.True(Live<levelmanger>().levels[n - 1].activeSelf);
            Home();
        }
    }

    [Fact]
    public void GarageBuysSelectsAndChangesTheBus()
    {
        RotateBus garage = Live<RotateBus>();
        // The reward reaches the score text after a short wait. The first bus is not owned yet in
        // a fresh run, so its buy button shows.
        AdManager.Instance.BuyCarCallBack();
        Wait(0.05f);
        Assert.Equal("30000", garage.scoreText.text);
        Assert.True(garage.buyBtn.activeSelf);
        Assert.False(garage.selectBtn.activeSelf);

        // The lift goes down and the controls hide. The bus swaps after 1 s, and by 3 s the lift
        // is up and the controls are back.
        garage.NextVehicle();
        Assert.True(garage.lift.GetBool("Down"));
        Assert.False(garage.control.activeSelf);
        Wait(1);
        Assert.True(garage.vehicles[1].activeSelf);
        Assert.False(garage.vehicles[0].activeSelf);
        Wait(2);
        Assert.False(garage.lift.GetBool("Down"));
        Assert.True(garage.control.activeSelf);

        // The second bus costs 1000, so the score goes from 30000 to 29000, Car_2 is saved as 1
        // and its price image hides.
        garage.BuyVehicles();
        Wait(0.05f);
        Assert.Equal(29000, PlayerPrefs.GetInt("score"));
        Assert.Equal(1, PlayerPrefs.GetInt("Car_2"));
        Assert.True(garage.selectBtn.activeSelf);
        Assert.False(garage.buyBtn.activeSelf);
        Assert.False(garage.coinsImages[1].activeSelf);

        garage.SelectVehicle();
        TestDown lift = Live<TestDown>();
        lift.Next();
        Assert.True(lift.cylinder.GetBool("Down"));
        Play(1);
        levelmanger level = Live<levelmanger>();
        Assert.True(level.car2.activeSelf);
        Assert.False(level.car1.activeSelf);
    }

    [Fact]
    public void GaragePricesPanelsAndWrapping()
    {
        // The first bus costs nothing: buying it with a score of 0 saves Car_1 and leaves the
        // score at 0.
        RotateBus garage = Live<RotateBus>();
        garage.BuyVehicles();
        Wait(0.05f);
        Assert.Equal(1, PlayerPrefs.GetInt("Car_1"));
        Assert.Equal(0, PlayerPrefs.GetInt("score"));
        Assert.True(garage.selectBtn.activeSelf);

        // Going back from the first bus wraps to index 4. With no funds each buy button opens its
        // own not-enough panel and nothing is saved.
        garage.PrevVehicle();
        Wait(3);
        Assert.True(garage.vehicles[4].activeSelf);
        Assert.True(garage.buyBtn.activeSelf);
        Assert.True(garage.coinsImages[4].activeSelf);
        garage.BuyVehiclesTwo();
        Assert.True(garage.notEnoughPane1.activeSelf);
        Assert.False(garage.notEnoughPane.activeSelf);
        garage.BuyVehicles();
        Assert.True(garage.notEnoughPane.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Car_5"));

        garage.NextVehicle();
        Wait(3);
        Assert.True(garage.vehicles[0].activeSelf);
        // Two more steps from index 0 reach bus 3. The 3000 from the coin reward pays for it and
        // leaves 1000, and buying an owned bus again charges nothing.
        garage.NextVehicle();
        Wait(3);
        garage.NextVehicle();
        Wait(3);
        AdManager.Instance.addCoinCallBack();
        Wait(0.05f);
        garage.BuyVehicles();
        Assert.Equal(1, PlayerPrefs.GetInt("Car_3"));
        Assert.Equal(1000, PlayerPrefs.GetInt("score"));
        Wait(0.05f);
        garage.BuyVehicles();
        Assert.Equal(1000, PlayerPrefs.GetInt("score"));

        garage.NextVehicle();
        Wait(3);
        garage.NextVehicle();
        Wait(3);
        garage.BuyVehicles();
        // Without funds the fifth bus stays unbought until the 30000 reward arrives.
        Assert.Equal(0, PlayerPrefs.GetInt("Car_5"));
        AdManager.Instance.BuyCarCallBack();
        Wait(0.05f);
        garage.BuyVehicles();
        Assert.Equal(1, PlayerPrefs.GetInt("Car_5"));
        Assert.Equal(27000, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void ColourButtonsPaintEveryBodyPart()
    {
        IimoColor paint = Live<IimoColor>();
        string[] buttons = { "red1", "blue1", "yellow1", "white1", "black1" };
        // Button i sets colorr to i + 1 and puts material i on the single object of each body tag.
        for (int i = 0; i < buttons.Length; i++)
        {
            typeof(IimoColor).GetMethod(buttons[i]).Invoke(paint, null);
            Assert.Equal(i + 1, IimoColor.colorr);
            foreach (string tag in new[] { "body", "body2", "body3" })
                Assert.Same(paint.material[i], GameObject.FindGameObjectsWithTag(tag).Single().GetComponent<Renderer>().material);
        }
    }

    [Fact]
    public void LoadBarFillsToAHundredAndSpinnersTurn()
    {
        LoadBar bar = Live<LoadBar>();
        Transform rotater = Live<Loadrotater>().transform, camera = Live<cemerarotation>().transform;
        float filled = bar.text, z = rotater.eulerAngles.z;
        Vector3 turned = camera.eulerAngles;
        // After 1 s the bar has risen by 20, the rotater z has fallen by 40, and the camera x and
        // z have fallen by 14 and 0.7.
        Wait(1);
        Assert.Equal(filled + 20, bar.text, 3);
        Assert.False(bar.hm.activeSelf);
        Assert.Equal(z - 40, rotater.eulerAngles.z, 3);
        Assert.Equal(turned.x - 14, camera.eulerAngles.x, 3);
        Assert.Equal(turned.z - 0.7f, camera.eulerAngles.z, 3);

        // After 6 s in all the bar is capped at 100, with full scale and "100%" shown, and the
        // hidden object appears.
        Wait(5);
        Assert.Equal(100, bar.text);
        Assert.Equal("100%", bar.text2.text);
        Assert.Equal(1, bar.Bar.transform.localScale.x);
        Assert.True(bar.hm.activeSelf);

        Play(1);
        // The spinner is looked up by object name and turns -20 in y and -1 in z per second.
        Transform spinner = Engine.Objects.Single(o => o.name == "camrotate2").transform;
        turned = spinner.eulerAngles;
        Wait(1);
        Assert.Equal(turned.y - 20, spinner.eulerAngles.y, 3);
        Assert.Equal(turned.z - 1, spinner.eulerAngles.z, 3);
    }

    [Fact]
    public void VideoButtonAsksTheAndroidSideOrCloses()
    {
        UIVideo video = Live<UIVideo>();
        Clear();
        // While the toggle is untouched, the button asks the Android side and the panel stays
        // open. After a tap on the toggle, the button closes the panel instead.
        Program.Do("tap UIVideo.button");
        Assert.Contains("shipin", Lines);
        Assert.Contains("android currentActivity", Lines);
        Assert.True(video.gameObject.activeSelf);

        Program.Do("tap UIVideo.togglel");
        Program.Do("tap UIVideo.button");
        Assert.False(video.gameObject.activeSelf);
    }
}
