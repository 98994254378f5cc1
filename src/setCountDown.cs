/*
 * Sets countDownImage on the gamecount component of the object named GameManager.
 */
using UnityEngine;

public class setCountDown : MonoBehaviour {
	gamecount gameManager;
	public void setCountDownNow()
	{
		gameManager = GameObject.Find ("GameManager").GetComponent<gamecount> ();
		gameManager.countDownImage = true ;
	}
}
