/*
 * Checks small scene scripts, one per test: a volume slider, objects spun each frame, an orbiting
 * demo camera, a random start rotation, a looped particle effect that stops itself, and an object
 * shown on start. Each test adds components through Run, lets time pass with wait, and then reads
 * transforms, components or log counts.
 */
using UnityEngine;
using Xunit;

public class PropTests : HostTest
{
    [Fact]
    public void VolumeSliderSetsTheMusicVolume()
    {
        // The slider named Volum is set to 0.3, and the AudioSource on myMusic is expected to
        // carry that value after a frame.
        Run("add Settings volum_change", "set Volum value 0.3", "wait 0.02");
        Assert.Equal(0.3f, O("myMusic").GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void PropsTurnTheirAxisEachFrame()
    {
        // After 0.04 s the fan has turned 20 degrees on y, Prop1 2 degrees on y, Prop2 4 degrees
        // on z and the wheel 20 degrees on x, so each script spins its own axis at its own rate.
        Run("add Fan fanmove", "add Prop1 rotate1", "add Prop2 rotate2", "add Wheel wheel_move", "wait 0.04");
        Assert.Equal(new Vector3(0, 20, 0), O("Fan").transform.eulerAngles);
        Assert.Equal(new Vector3(0, 2, 0), O("Prop1").transform.eulerAngles);
        Assert.Equal(new Vector3(0, 0, 4), O("Prop2").transform.eulerAngles);
        Assert.Equal(new Vector3(20, 0, 0), O("Wheel").transform.eulerAngles);
    }

    [Fact]
    public void DemoCameraOrbitsUntilStoppedAndRandomDirKeepsWithinItsRange()
    {
        // Starting at x 10, one second of orbit is expected to put the camera at x 8.66 and z -5
        // with yaw 30. That is a 30 degree turn around the origin on a radius of 10 (10·cos30,
        // -10·sin30).
        Run("add Camera CFX_Demo_RotateCamera", "set Camera position 10 0 0", "wait 1");
        var camera = O("Camera").transform;
        Assert.Equal((8.66f, -5f, 30f), (Round(camera.position.x), Round(camera.position.z), Round(camera.eulerAngles.y)));
        // Clearing the static rotating flag freezes the yaw at 30. The flag is set back to true
        // because a static value would otherwise carry into other tests.
        Run("set Camera rotating false", "wait 1");
        CFX_Demo_RotateCamera.rotating = true;
        Assert.Equal(30f, Round(camera.eulerAngles.y));
        var dir = new GameObject("Dir");
        // The object stays inactive while min and max are set, so the rotation it picks on enable
        // uses these ranges and not the defaults.
        dir.SetActive(false);
        var random = dir.AddComponent<CFX_Demo_RandomDir>();
        (random.min, random.max) = (new Vector3(10, 20, 30), new Vector3(11, 21, 31));
        dir.SetActive(true);
        var angles = dir.transform.eulerAngles;
        Assert.True(angles.x >= 10 && angles.x <= 11 && angles.y >= 20 && angles.y <= 21 && angles.z >= 30 && angles.z <= 31);
    }

    /// <summary>
    /// Rounds to two decimals so float error in the orbit does not break exact comparisons.
    /// </summary>
    static float Round(float value) => (float)System.Math.Round(value, 2);

    [Fact]
    public void LoopedEffectStopsAfterItsDurationAgainOnEachEnable()
    {
        // Fx stays inactive while the scripts are added and configured, so duration and speed are
        // in place before the enable logic runs.
        Run("add Fx ParticleSystem", "active Fx false", "add Fx CFX_Demo_Translate", "add Fx CFX_AutoStopLoopedEffect",
            "set Fx effectDuration 1", "set Fx speed 1 0 0", "active Fx true", "wait 0.9");
        var mover = O("Fx").GetComponent<CFX_Demo_Translate>();
        Assert.True(O("Fx").GetComponent<ParticleSystem>().isPlaying && mover.enabled);
        Run("wait 0.2");
        Assert.False(O("Fx").GetComponent<ParticleSystem>().isPlaying || mover.enabled);
        float x = O("Fx").transform.position.x;
        // Disabling and re-enabling restarts the one-second timer: the mover moves again and is
        // switched off after the same duration.
        Run("active Fx false", "set Fx enabled true", "active Fx true", "wait 0.9");
        Assert.True(mover.enabled && O("Fx").transform.position.x > x);
        Run("wait 0.2");
        Assert.False(mover.enabled);
    }

    [Fact]
    public void LoopedEffectWithoutAMoverStillStops()
    {
        // With no CFX_Demo_Translate on the object, the effect must still stop within 2.6 s and
        // log no error.
        Run("add Fx CFX_AutoStopLoopedEffect", "wait 2.6");
        Assert.False(O("Fx").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(0, Logged("Error"));
    }

    [Fact]
    public void ShowOnStartActivatesItsObject()
    {
        Run("add Opener Game_Object_open", "active open false", "wait 0.02");
        Assert.True(Active("open"));
    }
}
