/*
 * Drives the hero and level scripts through host commands, as a console player would. Each test
 * loads a scene and adds components, whose null reference fields Add wires to objects of the same
 * names. It then sends messages or waits whole 0.02 s frames, and checks which objects are active,
 * the Animator's state and floats, prefs, time scale and logged lines. Objects are often switched
 * off first, so that a later Active check shows the script turning them on, and waits are split to
 * bracket the moment a timed step happens.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HeroTests : HostTest
{
    static Animator Hero()
    {
        // The single 0.02 s wait runs one frame, so Start and the first Update have run before the
        // caller checks anything.
        Run("scene Level2", "add Hero Animator", "add Hero Rigidbody", "add Hero SpiderControll", "wait 0.02");
        return O("Hero").GetComponent<Animator>();
    }

    [Fact]
    public void HeroSavesItsLevelWalksJumpsAndFlies()
    {
        // The axis is held before the hero exists, so the very first frame already reads Vertical
        // as 1.
        Run("axis Vertical 1");
        var anim = Hero();
        var body = O("Hero").GetComponent<Rigidbody>();
        Assert.Equal("Level2", PlayerPrefs.GetString("SaveLevel"));
        Assert.Equal(1f, anim.floats["Walk"]);
        Assert.Equal(0.04f, body.transform.position.z, 4);
        Run("send Hero Jump");
        Assert.Equal("Jump", anim.state);
        // bgImage is switched off first, so the next check proves that SimpleFly turned it on.
        Run("active bgImage false", "send Hero SimpleFly", "wait 0.02");
        Assert.Equal(4f, body.transform.position.y, 3);
        Assert.True(Active("bgImage") && !body.useGravity);
        Run("send Hero SimpleFlyOFf");
        Assert.True(!Active("bgImage") && body.useGravity);
        Assert.Equal("landing", anim.state);
    }

    [Theory]
    [InlineData("Enemy", "InJure1", "Injure2", "point")]
    [InlineData("Enemy1", "landinjure", "walkinjure", "pointa")]
    [InlineData("Enemy2", "landinjure1", "walkinjure1", "pointb")]
    public void PickupRunsItsTimeline(string tag, string ground, string carried, string point)
    {
        var anim = Hero();
        // The carried patient and the buttons start off, and OnTriggerEnter receives a collider
        // carrying the theory's tag.
        Run("active Image false", "active flyinjureBTn false", "active " + carried + " false", "send Hero OnTriggerEnter " + tag);
        Assert.True(Active("text") && !Active("btnFly"));
        Assert.Equal("lifting patient", anim.state);
        // Waits add up from the trigger, so the checks fall at 1.6, 2.1, 2.6, 5.1 and 6.1 s,
        // bracketing the timed steps.
        Run("wait 1.6");
        Assert.True(Active("Image") && Active(point));
        Run("wait 0.5");
        Assert.False(Active(point));
        Assert.False(Active(carried));
        Run("wait 0.5");
        Assert.True(!Active(ground) && Active(carried) && Active("flyinjureBTn") && !Active("jumpBTN"));
        Assert.Equal("Patient hold Walk", anim.state);
        Run("wait 2.5");
        Assert.True(!Active("Image") && Active("text"));
        Run("wait 1");
        Assert.False(Active("text"));
    }

    [Theory]
    [InlineData("FlyInure", "injure3")]
    [InlineData("FlyInure1", "Flyinjurepatient")]
    [InlineData("FlyInure2", "Flyinjurepatient1")]
    public void CarryFlySwapsInTheFlyingPatient(string button, string flying)
    {
        var anim = Hero();
        // The flying patient starts off, so the check shows that the button message switched it
        // on.
        Run("active " + flying + " false", "send Hero " + button);
        Assert.True(Active(flying) && !Active("Injure2"));
        Assert.Equal("FlyInjure", anim.state);
        Run("send Hero FlyInureOFF");
        Assert.True(O("Hero").GetComponent<Rigidbody>().useGravity && !Active("bgImage"));
        Assert.Equal("Patient hold Walk", anim.state);
    }

    [Theory]
    [InlineData("1stDestinationPoint", "startpoint2", "destination2")]
    [InlineData("3rdDestinationPoint", "startPoint4", "destination4")]
    [InlineData("5thDestinationPoint", "startpoint5", "destinationPoint5")]
    [InlineData("7thDestinationPoint", "startPoint6", "destinationPoint6")]
    public void DropOpensTheNextPair(string tag, string start, string destination)
    {
        var anim = Hero();
        // Both objects of the next pair start off, so the check shows that the drop opened them.
        Run("active " + start + " false", "active " + destination + " false", "send Hero OnTriggerEnter " + tag);
        Assert.True(Active(start) && Active(destination));
        Assert.Equal("Idle", anim.state);
    }

    [Theory]
    [InlineData("DestinatioPoint")]
    [InlineData("2ndDestinationPoint")]
    [InlineData("4thDestinationPoint")]
    [InlineData("6thDestinationPoint")]
    public void DestinationWinsAfterTheDance(string tag)
    {
        var anim = Hero();
        Run("active youWon false", "send Hero OnTriggerEnter " + tag);
        Assert.Equal("Dance", anim.state);
        // Waiting 3.9 s and then 0.2 s more places the win screen between 3.9 and 4.1 s after the
        // trigger.
        Run("wait 3.9");
        Assert.False(Active("youWon"));
        Run("wait 0.2");
        Assert.True(Active("youWon"));
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
    }

    [Fact]
    public void EnemyZoneHidesTheFlyButtonOnlyForCubeAndRestoresButtonsOnExit()
    {
        // Zone is its own object; a Wall tag leaves injureflyBtn shown, while a Cube tag hides it.
        Run("add Zone EnemyScript", "active JumpBtn false", "active Flybtn false", "send Zone OnTriggerEnter Wall");
        Assert.True(Active("injureflyBtn"));
        Run("send Zone OnTriggerEnter Cube");
        Assert.False(Active("injureflyBtn"));
        Run("send Zone OnTriggerExit");
        Assert.True(Active("JumpBtn") && Active("Flybtn"));
    }

    [Fact]
    public void TimerCountsDownThenFailsTheLevelOnce()
    {
        // 75.42 s shows as 1:15, in whole minutes and seconds; the 0.02 s wait gives the one frame
        // that writes the label.
        Run("scene Level1", "add Timer TimeRequiredScript", "set Timer time 75.42", "active levelfailedtext false", "wait 0.02");
        Assert.Equal("1:15", O("timerLabel").GetComponent<Text>().text);
        // From 0.5 s left, the failure text is still off after 1.4 s and is on by 1.6 s.
        Run("set Timer time 0.5", "wait 1.4");
        Assert.False(Active("levelfailedtext"));
        Run("wait 0.2");
        Assert.True(Active("levelfailedtext") && !Active("timeCanvas"));
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        // timeCanvas is turned back on and is still on a second later, and the ad request is
        // logged just once, so the failure ran a single time.
        Run("active timeCanvas true", "wait 1");
        Assert.True(Active("timeCanvas"));
        Assert.Equal(1, Logged("ShowHeyzappUnityAndAdmob"));
    }
}
