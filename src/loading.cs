using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class loading : MonoBehaviour {

	void Start () {
		StartCoroutine (loading12 ());
	}

	void Update () 
	{

	}

	IEnumerator loading12()
	{
		// Scaled game time, so a zero Time.timeScale holds this wait.
		yield return new WaitForSeconds (10);
		// Loads the scene at build index 1.
		Application.LoadLevel(1);
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

}
