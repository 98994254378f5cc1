using UnityEngine;

/// <summary>
/// Checkpoint state of the stunt levels, kept across scene loads.
/// </summary>
public class chkpoint1 : MonoBehaviour
{
    public static int chance = 2;
    public static bool isStart;
}
