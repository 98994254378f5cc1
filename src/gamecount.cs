using UnityEngine;

/// <summary>
/// Sits on the object named GameManager; setCountDown raises countDownImage.
/// </summary>
public class gamecount : MonoBehaviour
{
    public bool countDownImage;
}
