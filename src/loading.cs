/*
 * Waits ten seconds after the scene starts, then loads scene index 1 and requests an ad.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class loading : MonoBehaviour {

	void Start () {
		StartCoroutine (waitAndLoad ());
	}

	void Update () 
	{

	}

	IEnumerator waitAndLoad()
	{
		// Delay uses scaled game time.
		yield return new WaitForSeconds (10);
		Application.LoadLevel(1);
		AdsManager.Instance.ShowUnityAddAndAdmob ();
	}

}
