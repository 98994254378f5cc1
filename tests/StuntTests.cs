/*
 * Drives the stunt gameplay scripts: the car's gameplay component reacting to triggers and menu
 * messages, the countdown before driving, the rewarded-video shop and the countdown switch. Score,
 * level count and ad settings live in PlayerPrefs, and checkpoint state lives in static chkpoint1
 * fields, so the tests set these before a Run and read them afterwards. Waits bracket each delayed
 * panel by a tenth of a second or less to pin its timing.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StuntTests : HostTest
{
    [Fact]
    public void StuntLevelFailsOnTheStreetAndCompletesAtTheFinish()
    {
        PlayerPrefs.SetInt("score", 100);
        PlayerPrefs.SetInt("count", 4);
        // Every panel starts hidden so the assertions can see which ones the triggers turn on.
        Run("scene Level2", "add Car gameplay", "active levelFail false", "active levelComplete false", "active firework false",
            "active font false", "active font1 false", "send Car OnTriggerEnter Street");
        // Hitting the street shows both font objects and hides chain_break at once, while the fail
        // panel only follows between 2.9 and 3.1 s.
        Assert.True(Active("font") && Active("font1") && !Active("chain_break"));
        Run("wait 2.9");
        Assert.False(Active("levelFail"));
        Run("wait 0.2");
        Assert.True(Active("levelFail"));
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        // resume restores time, so the finish trigger can be tested in the same scene.
        Run("send Car resume", "send Car OnTriggerEnter Finish");
        Assert.True(Active("firework"));
        // Finish adds 300 to the score (100 becomes 400) and raises count from 4 to 5. A count
        // that is already 5 stays put, as ReplayedLevelLeavesTheCount shows.
        Assert.Equal((400, 5), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("count")));
        // The complete panel appears between 7.9 and 8.1 s after the finish and then stops time.
        Run("wait 7.9");
        Assert.False(Active("levelComplete"));
        Run("wait 0.2");
        Assert.True(Active("levelComplete"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void ReplayedLevelLeavesTheCount()
    {
        PlayerPrefs.SetInt("count", 5);
        Run("scene Level2", "add Car gameplay", "send Car OnTriggerEnter Finish");
        Assert.Equal(5, PlayerPrefs.GetInt("count"));
    }

    [Fact]
    public void StuntMenuPausesResumesAndLeavesWithCheckpointsReset()
    {
        // pause opens its panel after a delay between 0.28 and 0.32 s and then stops time.
        Run("scene Level1", "add Car gameplay", "active pausepanel false", "send Car pause", "wait 0.28");
        Assert.False(Active("pausepanel"));
        Run("wait 0.04");
        Assert.True(Active("pausepanel"));
        Assert.Equal(0f, Time.timeScale);
        Run("send Car resume");
        Assert.False(Active("pausepanel"));
        Assert.Equal(1f, Time.timeScale);
        (chkpoint1.chance, chkpoint1.isStart) = (0, true);
        Run("send Car next");
        Assert.Equal((5, 2, false), (Loaded, chkpoint1.chance, chkpoint1.isStart));
        // After restart the Car object is gone, so a fresh gameplay component is added for the
        // last step.
        Run("add Car gameplay", "send Car restart");
        Assert.Equal(5, Loaded);
        Assert.Null(O("Car"));
        chkpoint1.chance = 0;
        // manue from the pause panel is expected to give Loaded 0, reset chance to 2 and bring
        // time back to 1.
        Run("add Car gameplay", "send Car pause", "wait 0.32", "send Car manue");
        Assert.Equal((0, 2, 1f), (Loaded, chkpoint1.chance, Time.timeScale));
    }

    [Fact]
    public void CountdownShowsThreeTwoOneGoAndThenFreesTheBody()
    {
        // The countdown holds the body kinematic while thre, two and one each show for a second.
        Run("add Car Rigidbody", "add Car three", "active thre false", "active two false", "active one false", "active go false", "wait 0.02");
        var body = O("Car").GetComponent<Rigidbody>();
        Assert.True(body.isKinematic && Active("thre"));
        Run("wait 1");
        Assert.True(Active("two") && !Active("thre"));
        Run("wait 1");
        Assert.True(Active("one") && !Active("two"));
        // go appears and the body is freed somewhere between 3.00 and 3.04 s of total waiting.
        Run("wait 0.98");
        Assert.True(body.isKinematic && !Active("go"));
        Run("wait 0.04");
        Assert.True(!body.isKinematic && Active("go") && !Active("one"));
    }

    [Fact]
    public void ScoreShowsAndAFinishedVideoRewards()
    {
        PlayerPrefs.SetInt("score", 100);
        // The stored score of 100 shows on start, and the not-ready reward button becomes active.
        Run("scene Main_Menu", "add Shop rewarded_video", "active rewardbtnnotready false", "wait 0.02");
        Assert.Equal("100", O("scoretext").GetComponent<Text>().text);
        Assert.True(Active("rewardbtnnotready"));
        // A finished rewarded video adds 300, so the text reads 400.
        Run("send Shop ShowRewardedAd", "wait 0.02");
        Assert.Equal("400", O("scoretext").GetComponent<Text>().text);
        Run("send Shop adsRemove");
        Assert.Equal(1, PlayerPrefs.GetInt("noadd"));
        Assert.False(Active("noadbtnclosed"));
        // deletepref empties every stored preference.
        Run("send Shop deletepref");
        Assert.Empty(Engine.prefs);
    }

    [Theory]
    [InlineData("Skipped", false)]
    [InlineData("Failed", true)]
    public void UnfinishedVideoGivesNothing(string result, bool failedShown)
    {
        PlayerPrefs.SetInt("score", 100);
        // Skipped and Failed both leave the score at 100; only Failed shows rewardedFailed.
        Run("add Shop rewarded_video", "active rewardedFailed false", "ad " + result, "send Shop ShowRewardedAd");
        Assert.Equal(100, PlayerPrefs.GetInt("score"));
        Assert.Equal(failedShown, Active("rewardedFailed"));
    }

    [Fact]
    public void RemoveAdsCountsOnlyTheFirstTap()
    {
        // The second tap changes nothing: noadd stays at 1, and noadbtnclosed, turned back on
        // between the taps, stays active.
        Run("add Shop rewarded_video", "send Shop adsRemove", "active noadbtnclosed true", "send Shop adsRemove");
        Assert.Equal(1, PlayerPrefs.GetInt("noadd"));
        Assert.True(Active("noadbtnclosed"));
    }

    [Fact]
    public void CountdownSwitchSetsTheGameManagersFlag()
    {
        // Pressing the switch sets countDownImage on GameManager's gamecount component.
        Run("add GameManager gamecount", "add Button setCountDown", "send Button setCountDownNow");
        Assert.True(O("GameManager").GetComponent<gamecount>().countDownImage);
    }
}
