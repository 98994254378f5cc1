using UnityEngine;
using UnityEngine.UI;

public class Game_Object_open : MonoBehaviour {
	// Game Object
	public GameObject open;


	// Use this for initialization
	void Start () {
		// Runs once before the first frame; an unassigned open throws here.
		open.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
