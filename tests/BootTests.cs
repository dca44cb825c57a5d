/*
 * Checks the boot path and the calls that come in from the Android side. Each test starts from the
 * GameTest constructor, which boots a cleared engine and sets the region answer to "false". The
 * tests check that the managers created at boot survive a scene load, and that the region answer
 * decides which menu panels open. They also check that calling the Android-side entry points only
 * prints calls without paying anything. Only the matching callbacks add to the saved score.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
    [Fact]
    public void BootKeepsItsManagersAndLoadsMain()
    {
        // A live Levels component shows the main menu scene is loaded straight after boot.
        Assert.NotNull(Live<Levels>());
        // Lines still holds everything printed since the constructor, so these two calls come from
        // booting alone.
        Assert.Contains("android GameYSPro", Lines);
        Assert.Contains("android GameGetIP", Lines);
        // The instance is taken before the level loads and compared by reference afterwards; a
        // second manager created by the new scene would fail Assert.Same.
        AdManager ads = AdManager.Instance;
        Play(1);
        Assert.Same(ads, Live<AdManager>());
        Assert.Same(LgManage.instance, Live<LgManage>());
        Assert.False(ads == null);
    }

    [Fact]
    public void RegionShowsImagesAndOpensItsLevelPanels()
    {
        IsChina menu = Live<IsChina>();
        Assert.True(menu.playImage2.activeSelf);
        // The sequence true, false, true makes the callback switch the region both ways, not just
        // away from the constructor's "false".
        foreach (string answer in new[] { "true", "false", "true" })
        {
            LgManage.instance.GameGetIPCallBack(answer);
            bool china = answer == "true";
            Assert.Equal(china, LgManage.GetIsChina);
            // Both buttons are pressed on every pass. "true" must open the two plain panels and
            // "false" the two panels whose names end in 2.
            menu.CountryButton();
            menu.CityButton();
            Assert.Equal(china, menu.Levelpanel.activeSelf && menu.Levelpanel_city.activeSelf);
            Assert.Equal(!china, menu.Levelpanel2.activeSelf && menu.Levelpane_city2.activeSelf);
        }
        // The last answer was "true", so the gameplay scene loads with the region still set that
        // way.
        Play(1);
        Assert.False(Live<PlayIsChina>().Time_Image.activeSelf);
        Home();
        // Back on the menu this image is hidden, unlike on the first menu after boot.
        Assert.False(Live<IsChina>().playImage2.activeSelf);
    }

    [Fact]
    public void AndroidSideCallsReachItAndGrantNothing()
    {
        // Drops the boot output so the counts below cover only these twelve calls.
        Clear();
        AdManager ads = AdManager.Instance;
        ads.ShowAD();
        ads.GameOver();
        ads.GetNums();
        ads.ShowVideo();
        ads.BuyCars();
        ads.addCoin();
        ads.gengduo();
        Live<AdGameManage>().PlayButton();
        Live<AdGameManage>().ViewButton();
        Live<moreGame>().moreGames();
        Live<RotateBus>().buyAllCar();
        Live<RotateBus>().addCoin();
        Wait(0.05f);

        // Twelve calls were made above, so each of them fetches the current activity exactly once.
        Assert.Equal(12, Lines.Count(line => line == "android currentActivity"));
        // Substring(8) strips the "android " prefix. Only five of the twelve calls print a Game
        // method, and they must print in this order.
        Assert.Equal(new[] { "GameYS", "GameYS", "GameYSPro", "GameYSPro", "GameSP" },
            Lines.Where(line => line.StartsWith("android Game")).Select(line => line.Substring(8)));
        // Nothing was granted, because the score changes only through the callbacks.
        Assert.Equal(0, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void CallbacksGrantTheirRewards()
    {
        Assert.False(Live<RotateBus>().addCoinBtn.activeSelf);
        // The count arrives as a string and is stored in the static Num.
        AdManager.Instance.GetNumCallback("2");
        Assert.Equal(2, AdManager.Num);
        // The button is checked only after the menu has been loaded again following the callback.
        Play(1);
        Home();
        Assert.True(Live<RotateBus>().addCoinBtn.activeSelf);

        // The score climbs from 0 to 30000, then by 3000, 1000 and 3000 to 37000, one step per
        // callback.
        AdManager.Instance.BuyCarCallBack();
        Assert.Equal(30000, PlayerPrefs.GetInt("score"));
        AdManager.Instance.addCoinCallBack();
        Assert.Equal(33000, PlayerPrefs.GetInt("score"));
        Live<AdGameManage>().GameSPCallBack();
        Assert.Equal(34000, PlayerPrefs.GetInt("score"));
        UIVideo video = Live<UIVideo>();
        video.VideoToggleCallback();
        Assert.Equal(37000, PlayerPrefs.GetInt("score"));
        Assert.False(video.gameObject.activeSelf);
    }
}
