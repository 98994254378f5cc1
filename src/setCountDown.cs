using UnityEngine;

public class setCountDown : MonoBehaviour {
	gamecount GMS;
	public void setCountDownNow()
	{
		// Needs an object named "GameManager" with a gamecount component in the scene.
		GMS = GameObject.Find ("GameManager").GetComponent<gamecount> ();
		GMS.countDownImage = true ;
	}
}
