/*
 * Plays the example's scenes end to end. Each test starts from the static state that the
 * constructor resets, loads a scene by index with Play, and drives it with Host taps and drags. It
 * runs frames with Host.Wait or Until, then checks scene objects, static fields, saved prefs and
 * lines counted in the captured console output. The tests share that static state and the one
 * redirected Console, so the assembly attribute turns off parallel runs to keep them from mixing.
 */
using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using OnePF;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job played through the example's scenes with touches and frames.
public class GameTests
{
    /// <summary>
    /// Receives every console write after the constructor redirects Console, so Count sees only
    /// this test's lines.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit creates an instance per test, so this reset runs before each one; the Chartboost call
    /// comes before Console.SetOut, so its output is not counted.
    /// </summary>
    public GameTests()
    {
        Chartboost.showInterstitial(CBLocation.Default);
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        SoundInit.AudioBegin = false;
        OpenIAB.paid = false;
        FB.IsLoggedIn = false;
        AppController.chartBoostMainMenu = false;
        AppController.score = 0;
        // Restores 50 frames a second after the timer test lowers deltaTime to 0.01.
        Time.deltaTime = 0.02f;
    }

    /// <summary>
    /// Also called again within a test to reload a scene and check what was saved across the load.
    /// </summary>
    static void Play(int level)
    {
        Engine.Clear();
        Scenes.Register();
        Engine.Load(level);
        Host.Wait(0.1f);
    }

    static void Tap(string name)
    {
        Host.Tap(name);
        Host.Wait(0.2f);
    }

    static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    /// <summary>
    /// Runs frames until done holds or seconds / deltaTime frames have passed, then checks done
    /// once more, so a condition met on the last frame still counts; 3 seconds at 0.02 allow at
    /// most 150 frames.
    /// </summary>
    static bool Until(Func<bool> done, float seconds)
    {
        for (int i = 0; i < seconds / Time.deltaTime && !done(); i++)
            Engine.Frame();
        return done();
    }

    /// <summary>
    /// Matches line starts, so the "\r" that Split leaves on "\r\n" line ends does not matter.
    /// </summary>
    int Count(string line)
    {
        return output.ToString().Split('\n').Count(l => l.StartsWith(line));
    }

    [Fact]
    public void MusicStartsLoopingOnceAndOutlivesTheScene()
    {
        Play(0);
        AudioSource music = Find("Music").GetComponent<AudioSource>();
        Assert.True(music.isPlaying && music.loop);
        Tap("Store");
        Host.Back();
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(music.isPlaying);
        // Only one AudioSource object may exist, so coming back to scene 0 must not add a second
        // music player beside the kept one.
        Assert.Single(Engine.objects, o => o.GetComponent<AudioSource>() != null);
    }

    [Fact]
    public void MenuOpensAndClosesPanelsLoadsScenesGoesBackAndQuits()
    {
        Play(0);
        Tap("Help");
        Assert.Null(Find("Play"));
        Tap("Close");
        Assert.NotNull(Find("Play"));
        // Set first to show that loading scene 2 clears it.
        AppController.gameOver = true;
        Tap("Achievements");
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(AppController.gameOver);
        Host.Back();
        Assert.Equal(0, Application.loadedLevel);
        Tap("Quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void MenuCachesAdsAndAfterAGameShowsAdMobOnce()
    {
        PlayerPrefs.SetInt("RemoveAds", 1);
        Play(0);
        Assert.False(Chartboost.hasInterstitial(CBLocation.Default));
        // After RemoveAds 1 left the cache empty, a load with RemoveAds 0 must cache both the
        // interstitial and more apps.
        PlayerPrefs.SetInt("RemoveAds", 0);
        Play(0);
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default) && Chartboost.hasMoreApps(CBLocation.Default));
        Tap("Play");
        Assert.Equal(1, Count("Chartboost: interstitial shown"));
        Host.Back();
        Tap("Store");
        Host.Back();
        // Across both returns to the menu, AdMob is shown exactly once.
        Assert.Equal(1, Count("AdMob: interstitial shown"));
    }

    [Fact]
    public void GameWithNoChartboostInterstitialShowsAdMob()
    {
        // Loading scene 4 directly skips the menu's caching, so AdMob is shown instead and a
        // Chartboost interstitial is cached afterwards.
        Play(4);
        Assert.Equal(1, Count("AdMob: interstitial shown"));
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
    }

    [Fact]
    public void NoAdsKeepsAdsUnpaidAndPaidGivesItsPlaceToMoreFun()
    {
        Play(0);
        Vector3 place = Find("NoAds").transform.position;
        Host.Drag("NoAds", 0, 0);
        Host.Wait(0.2f);
        Assert.Equal(1, Count("Purchase failed")); // a held press clicks once
        Assert.NotNull(Find("NoAds"));
        OpenIAB.paid = true;
        Tap("NoAds");
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
        Assert.Null(Find("NoAds"));
        Assert.Equal(place, Find("MoreFun").transform.position);
    }

    [Fact]
    public void StorePansOnlyWithNoDialogAndSettlesOnTheNearestPage()
    {
        Play(1);
        Transform camera = Find("Camera").transform;
        Tap("Item0_0");
        Host.Drag("Camera", -10, 0);
        Assert.Equal(0, camera.position.x);
        Tap("Close");
        Host.Drag("Camera", -10, 0);
        Host.Wait(2);
        // A page is 7.2 units, the 720-pixel screen width at 100 pixels a unit; only the Star1
        // page marker is on.
        Assert.Equal(7.2f, camera.position.x, 2);
        Assert.Equal(new[] { "Star1" }, Engine.objects.Where(o => o.name.StartsWith("Star") && o.activeSelf).Select(o => o.name));
        // 2 units is under half a page, so the nearest page is still the one at 7.2.
        Host.Drag("Camera", 2, 0);
        Host.Wait(2);
        Assert.Equal(7.2f, camera.position.x, 2);
    }

    [Fact]
    public void StoreItemShowsItsPriceAndBuysWithEnoughMoneyOnly()
    {
        // 10 coins buy Item0_0, leaving 0, but not Item0_1, whose dialog shows the price 20.
        AppController.totalMoney = 10;
        Play(1);
        Tap("Item0_1");
        Assert.Contains("20", GUI.labels);
        Host.Back();
        Assert.Equal(1, Application.loadedLevel);
        Tap("Buy");
        Assert.NotNull(Find("NotEnoughCoins"));
        Assert.True(Economy.ifLocked(0, 1));
        Tap("Back");
        Assert.NotNull(Find("Buy"));
        Tap("Close");
        Assert.Null(Find("Dialog0_1"));
        Tap("Item0_0");
        Tap("Buy");
        Assert.NotNull(Find("Congrats"));
        Assert.Equal(0, AppController.totalMoney);
        Tap("Done");
        Assert.NotNull(Find("Switch"));
        Tap("Close");
        // Checked over all objects, inactive ones too, so the dialog must be gone rather than just
        // turned off.
        Assert.DoesNotContain(Engine.objects, o => o.name == "Dialog0_0");
        Play(1);
        Tap("Item0_0");
        Assert.NotNull(Find("Switch"));
        Assert.Null(Find("Buy"));
    }

    [Fact]
    public void SwitchTurnsTheItemOnAndOffAndShowsTheKeptState()
    {
        AppController.totalMoney = 20;
        Economy.itemUnlocked(0, 1);
        Play(1);
        Tap("Item0_1");
        Host.Drag("Knob", 0, 1);
        Host.Wait(0.5f);
        Assert.True(Economy.IsItOn(0, 1));
        Assert.Null(Find("Bar"));
        Host.Drag("Knob", 0, -1);
        Host.Wait(0.5f);
        Assert.False(Economy.IsItOn(0, 1));
        Play(1);
        Tap("Item0_1");
        // After a reload the knob sits at -0.3 and Bar is back, showing that the off state was
        // kept.
        Assert.Equal(-0.3f, Find("Knob").transform.localPosition.y, 3);
        Assert.NotNull(Find("Bar"));
    }

    [Theory]
    [InlineData(60, 60)]
    [InlineData(150, 50)]
    [InlineData(600, 0)]
    public void ProgressBarRevealsTheShareOfTheFirstLockedLevelsPrice(float money, int columns)
    {
        // Counts the columns whose bottom pixel has alpha above 0, reading one pixel per column
        // with GetPixels.
        AppController.totalMoney = money;
        Play(0);
        Texture2D bar = Find("Progress").GetComponent<SpriteRenderer>().sprite.texture;
        Assert.Equal(columns, Enumerable.Range(0, bar.width).Count(x => bar.GetPixels(x, 0, 1, 1)[0].a > 0));
    }

    [Fact]
    public void LockedLevelDrawsItsNotice()
    {
        Play(1);
        Assert.Contains(GUI.labels, l => l.StartsWith("Sorry !!!"));
    }

    [Fact]
    public void HandGrabsMoneyByKindAndTheDiamondHitFiveTimesIsCaught()
    {
        Play(4);
        Tap("Hand");
        Host.Wait(2.5f);
        Assert.Equal(5, AppController.score);
        Assert.Null(Find("Green"));
        Assert.Equal(-5.5f, Find("Hand").transform.position.y, 3);
        for (int i = 0; i < 7; i++)
        {
            Tap("Hand");
            Host.Wait(2.5f);
        }
        Assert.Equal(16, AppController.score);
        // Eight grabs bring the score to 16 with the diamond still there; the next grab adds 50
        // for 66 and saves Achievement3.
        Assert.NotNull(Find("Diamond"));
        Tap("Hand");
        // Until stops on the frame the star appears, within 150 frames at 0.02, so the checks
        // below see that moment.
        Assert.True(Until(() => Find("Star(Clone)") != null, 3));
        Assert.Equal(66, AppController.score);
        Assert.Equal(1, PlayerPrefs.GetInt("Achievement3"));
        Assert.Null(Find("Diamond"));
        Assert.True(Until(() => Find("Star(Clone)") == null, 2));
    }

    [Fact]
    public void MultipliersScaleTheScoreAndGoOffAfterTheirTimeEachTime()
    {
        Play(4);
        ScreenTap hand = Find("Hand").GetComponent<ScreenTap>();
        hand.twoX.SetActive(true);
        Tap("Hand");
        Host.Wait(2.5f);
        // Under 2x the first grab, worth 5 in the test above, gives 10; 5.5 s after the tap, 2x is
        // off.
        Assert.Equal(10, AppController.score);
        Host.Wait(3);
        Assert.False(hand.twoX.activeSelf);
        hand.threeX.SetActive(true);
        Tap("Hand");
        Host.Wait(2.5f);
        // Under 3x the next grab adds 15: 10 + 15 = 25.
        Assert.Equal(25, AppController.score);
        hand.twoX.SetActive(true);
        Host.Wait(4.9f);
        // Turned on again, 2x lasts past 4.9 s but not past 5.1 s.
        Assert.True(hand.twoX.activeSelf);
        Host.Wait(0.2f);
        Assert.False(hand.twoX.activeSelf || hand.threeX.activeSelf);
    }

    [Fact]
    public void TimerUnlocksAchievementsAtTheirSeconds()
    {
        Play(4);
        Timer timer = Find("Timer").GetComponent<Timer>();
        Time.deltaTime = 0.01f; // 100 frames a second
        // 0.2 s is 20 frames of 0.01, ending at 19.9, still short of 20, so Achievement5 stays 0.
        timer.timer = 19.7f;
        Host.Wait(0.2f);
        Assert.Equal(0, PlayerPrefs.GetInt("Achievement5"));
        // Ten frames carry 39.95 past 40, saving Achievements 5 and 6 but not 7; likewise 199.95
        // past 200 saves 7 to 9.
        timer.timer = 39.95f;
        Host.Wait(0.1f);
        Assert.Equal(new[] { 1, 1, 0 }, new[] { 5, 6, 7 }.Select(n => PlayerPrefs.GetInt("Achievement" + n)));
        timer.timer = 199.95f;
        Host.Wait(0.1f);
        Assert.All(new[] { 7, 8, 9 }, n => Assert.Equal(1, PlayerPrefs.GetInt("Achievement" + n)));
    }

    [Fact]
    public void GameScoreIsThePlayersMoneyInTheNextScene()
    {
        Play(4);
        Tap("Hand");
        Host.Wait(2.5f);
        Host.Back();
        Assert.Equal(0, Application.loadedLevel);
        // Back in the menu, the score of 5 has become money and the score is 0 again.
        Assert.Equal(5, AppController.totalMoney);
        Assert.Equal(0, AppController.score);
    }

    [Fact]
    public void UnlockedAchievementIsSharedAndUnlocksPeoplePerson()
    {
        Play(2);
        Tap("Share4");
        Assert.Equal(0, Count("Facebook: posted"));
        // Before this unlock Share4 posts nothing; after it, one post goes out and Achievement1 is
        // saved.
        Economy.AchievementUnlocked(4);
        Tap("Share4");
        Assert.Equal(1, Count("Facebook: posted \"Best Collector"));
        Assert.Equal(1, PlayerPrefs.GetInt("Achievement1"));
    }

    [Fact]
    public void GameLookFollowsTheSwitchOfTheBoughtItem()
    {
        AppController.totalMoney = 20;
        // Switching the bought item on shows Look0_1 instead of PlainLook; switching it off
        // reverses that on the next load.
        Economy.OnIt(0, 1);
        Play(4);
        Assert.NotNull(Find("Look0_1"));
        Assert.Null(Find("PlainLook"));
        Economy.OffIt(0, 1);
        Play(4);
        Assert.Null(Find("Look0_1"));
        Assert.NotNull(Find("PlainLook"));
    }
}
