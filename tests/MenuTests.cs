/*
 * Exercises the menu scripts through HostTest's command runner. Each test builds a scene with Run
 * command strings, sends messages to the components it added, then checks object activity, log
 * counts, PlayerPrefs, Time.timeScale, AudioListener and the value Loaded reports. PlayerPrefs and
 * static fields such as chkpoint1.isStart are set before a Run, so the scripts find them when they
 * start. Short waits such as 0.02 s let Start and the first frames run before any assertion.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : HostTest
{
    [Fact]
    public void MainMenuFollowsThePauseOpensPagesAndAsksBeforeQuitting()
    {
        // The pause is set before the menu starts, so the first assertions can check that the
        // toggles reflect it: with sound paused, musicOFF shows and musicOn is hidden.
        AudioListener.pause = true;
        Run("scene Main_Menu", "add Menu Main_Menu", "active ExitGame false", "wait 0.02");
        Assert.False(Active("musicOn"));
        Assert.True(Active("musicOFF"));
        Run("send Menu MusicON");
        Assert.False(AudioListener.pause);
        Assert.True(Active("musicOn") && !Active("musicOFF"));
        Run("send Menu MusicOFF");
        Assert.True(AudioListener.pause);
        Assert.True(!Active("musicOn") && Active("musicOFF"));
        Run("send Menu MoreGames", "send Menu FeedBack");
        Assert.Equal(2, Logged("OpenURL https://play.google.com/store/"));
        // Escape opens the exit prompt, and exactly one interstitial request is expected in the
        // log for that one press.
        Run("key Escape", "wait 0.02");
        Assert.True(Active("ExitGame"));
        Assert.Equal(1, Logged("AdsManager: ShowInterstitial"));
        Run("send Menu No");
        Assert.False(Active("ExitGame"));
        // "No" only hides the prompt again, while "yes" quits.
        Run("send Menu yes");
        Assert.True(Engine.quit);
        Run("send Menu Play");
        Assert.Equal(2, Loaded);
    }

    [Fact]
    public void LevelSelectionUnlocksSavedProgressAndStoresTheChosenLevel()
    {
        // With Level4 saved, locks 2 to 4 are hidden and lock5 stays, so the saved level unlocks
        // everything up to its own number.
        PlayerPrefs.SetString("SaveLevel", "Level4");
        Run("scene Level_Selection", "add Locks LevelManager", "add Level3 LevelSelection", "set Level3 levelName Level3", "wait 0.02");
        Assert.Equal(new[] { false, false, false, true }, new[] { 2, 3, 4, 5 }.Select(i => Active("lock" + i)));
        // Choosing a level writes its name under "levels", the key the loading scene reads in
        // LoadingSliderFillsThenLoadsTheStoredLevel.
        Run("send Level3 loadinglevel");
        Assert.Equal("Level3", PlayerPrefs.GetString("levels"));
        Assert.Equal(3, Loaded);
        Run("add Back LevelSelection", "send Back BackManu");
        Assert.Equal(1, Loaded);
    }

    /// <summary>
    /// The saved name is compared exactly, counted over locks 2 to 10: "level6" hides five locks (2
    /// through 6), while "Level6" and an empty string hide none.
    /// </summary>
    [Theory]
    [InlineData("level6", 5)]
    [InlineData("Level6", 0)]
    [InlineData("", 0)]
    public void LevelManagerUnlocksOnlyOnExactNames(string saved, int unlocked)
    {
        PlayerPrefs.SetString("SaveLevel", saved);
        Run("add Locks LevelManager", "wait 0.02");
        Assert.Equal(unlocked, Enumerable.Range(2, 9).Count(i => !Active("lock" + i)));
    }

    [Fact]
    public void LoadingSliderFillsThenLoadsTheStoredLevel()
    {
        PlayerPrefs.SetString("levels", "Level2");
        // With maxValue 100, the slider is expected at 1 after 0.1 s, which puts a full slider at
        // about ten seconds.
        Run("scene Loading_Level", "add Loader loading_animation", "set LoadingSlider maxValue 100", "wait 0.1");
        Assert.Equal(1f, O("LoadingSlider").GetComponent<Slider>().value, 3);
        // Loaded is expected to read 3 at 9.8 s and 5 by 10 s, so both steps are pinned inside a
        // 0.2 s window.
        Run("wait 9.7");
        Assert.Equal(3, Loaded);
        Run("wait 0.2");
        Assert.Equal(5, Loaded);
    }

    [Fact]
    public void InLevelMenuPausesResumesRestartsAndLeaves()
    {
        // Both panels start hidden so the assertions can see Pause and mainmenu turn them on.
        Run("scene Level1", "add Menu GamePlay", "active PauseMenu false", "active Exitmenu false", "wait 0.02", "send Menu Pause");
        Assert.True(Active("PauseMenu"));
        // Pausing zeroes both the time scale and the listener volume. Resume and every way out of
        // the level must put both back to 1, or the next scene would start frozen or silent.
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        Run("send Menu Resume");
        Assert.False(Active("PauseMenu"));
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
        Run("send Menu mainmenu");
        Assert.True(Active("Exitmenu"));
        Run("send Menu No");
        Assert.False(Active("Exitmenu"));
        Run("send Menu Pause", "send Menu Restart");
        Assert.Equal((4, 1f, 1f), (Loaded, Time.timeScale, AudioListener.volume));
        // Restart removes the Menu object, so a new GamePlay menu is added before "yes" is tested.
        Assert.Null(O("Menu"));
        Run("add Menu GamePlay", "wait 0.02", "send Menu Pause", "send Menu yes");
        Assert.Equal(("loading", 1f, 1f), (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name, Time.timeScale, AudioListener.volume));
        // The scene is rebuilt because "yes" left the test in the loading scene; "menu" from the
        // pause panel is expected to give Loaded 0.
        Run("scene Level1", "add Menu GamePlay", "wait 0.02", "send Menu Pause", "send Menu menu");
        Assert.Equal((0, 1f, 1f), (Loaded, Time.timeScale, AudioListener.volume));
    }

    [Fact]
    public void NextLevelRestoresTimeAndSoundAndLoadsItsLevel()
    {
        Run("scene Level1", "add Next NextLevel", "set Next levelname Level2");
        (Time.timeScale, AudioListener.volume) = (0, 0);
        Run("send Next nextLevels");
        Assert.Equal((5, 1f, 1f), (Loaded, Time.timeScale, AudioListener.volume));
    }

    [Theory]
    [InlineData("loading")]
    [InlineData("loading_panal")]
    public void SplashLoadsTheFirstSceneAfterTenSeconds(string script)
    {
        // Both splash scripts share a ten-second delay. Nothing has loaded at 9.98 s and Loaded
        // reads 1 by 10.02 s, which brackets the deadline.
        Run("scene loading", "add Splash " + script, "wait 9.98");
        Assert.Equal(0, Loaded);
        Run("wait 0.04");
        Assert.Equal(1, Loaded);
    }

    [Fact]
    public void ProgressLevelSelectHidesFinishedLocksAndLoadsLevelPlusOne()
    {
        // A count of 2 hides lock1 and lock2 and keeps lock3.
        PlayerPrefs.SetInt("count", 2);
        Run("scene Level_Selection", "add Select level_selecion", "set Select lockimage lock1 lock2 lock3", "active loading_image false", "wait 0.02");
        Assert.Equal(new[] { false, false, true }, new[] { 1, 2, 3 }.Select(i => Active("lock" + i)));
        // level10's scene 11 is not in the build settings, so the overlay stays for its 5 s.
        Run("send Select level10", "wait 4.9");
        // The overlay is checked at 4.9 s and again at 5.1 s, which brackets its lifetime.
        Assert.True(Active("loading_image"));
        Run("wait 0.2");
        Assert.False(Active("loading_image"));
        // The flag is set first so the test can see that choosing level2 clears it. Level2 gives
        // Loaded 3, its level number plus one.
        chkpoint1.isStart = true;
        Run("send Select level2");
        Assert.Equal(3, Loaded);
        Assert.False(chkpoint1.isStart);
    }
}
