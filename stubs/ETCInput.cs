// Stand-in for the touch-joystick package's input class: the joystick axes are the engine
// stand-in's held axes.
using UnityEngine;

public static class ETCInput
{
    public static float GetAxis(string axisName) => Input.GetAxis(axisName);
}
