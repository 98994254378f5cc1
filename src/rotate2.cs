using UnityEngine;

public class rotate2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns two degrees about Z every frame, so the speed depends on frame rate.
		transform.Rotate (0, 0, 2);
	}
}
