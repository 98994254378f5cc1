using UnityEngine;

/// <summary>
/// Rotates this object's transform each frame; no other state.
/// </summary>
public class wheel_move : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
  
    // Update is called once per frame
    void Update()
    {
        // Fixed 10 degrees per frame about local X, so spin speed tracks frame rate.
        transform.Rotate(10f, 0, 0);
    }
}
