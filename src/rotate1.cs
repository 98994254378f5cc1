using UnityEngine;

public class rotate1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Turns one degree about Y every frame, so the speed depends on frame rate.
		transform.Rotate (0, 1, 0);
	}
}
