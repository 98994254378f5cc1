using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class loading_panal : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine(loadingpanal());
	}
	
	// Update is called once per frame
	void Update () {
		
	}


    IEnumerator loadingpanal()
    {
        // Waits ten seconds of scaled time, then loads build index 1 and requests a Unity ad.
        yield return new WaitForSeconds(10);
        Application.LoadLevel(1);
        AdsManager.Instance.ShowUnityAdd();
    }
}
