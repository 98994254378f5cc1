// Stand-in for the effect package's demo mover: moves its object by speed each second.
using UnityEngine;

public class CFX_Demo_Translate : MonoBehaviour
{
    public Vector3 speed;

    void Update()
    {
        transform.Translate(speed.x * Time.deltaTime, speed.y * Time.deltaTime, speed.z * Time.deltaTime);
    }
}
