/*
 * Drives the level select screen: on Start it hides the first count lock images, count being the
 * saved number of unlocked levels, and each levelN button loads build index N+1 with timeScale set
 * to 1, requests a top banner and shows the loading image for five seconds.
 */
using UnityEngine;
using System.Collections;

public class level_selecion : MonoBehaviour {
	public GameObject loading_image;
	public GameObject[] lockimage;
	// Use this for initialization
	void Start () {
		int count = PlayerPrefs.GetInt ("count");
		// lockimage needs at least count entries; e.g. count 3 hides lockimage[0] through [2],
		// leaving the fourth button onward locked.
		for (int i = 0; i < count; i++) {
			lockimage [i].SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
}
	public void level1()
	{
		// Writes 0 back only when the stored value already reads 0, which GetInt also returns for
		// a missing key, so the key exists afterwards.
		if (PlayerPrefs.GetInt ("count") == 0) {
			PlayerPrefs.SetInt ("count", 0);
		}
		Application.LoadLevel (2);
		Time.timeScale = 1;
		AdsManager.Instance.ShowBannerAtTop ();
		AudioListener.volume = 1;
		StartCoroutine (loading ());
	}
	public void level2()
	{
		StartCoroutine (loading ());
		chkpoint1.isStart = false;
		Application.LoadLevel (3);
		Time.timeScale = 1;
		AdsManager.Instance.ShowBannerAtTop ();
	}
	public void level3()
	{
		StartCoroutine (loading ());
		chkpoint1.isStart = false;
		Application.LoadLevel (4);
		Time.timeScale = 1;
		AdsManager.Instance.ShowBannerAtTop ();
	}
	public void level4()
	{
		StartCoroutine (loading ());
		chkpoint1.isStart = false;
		Application.LoadLevel (5);
		Time.timeScale = 1;
		AdsManager.Instance.ShowBannerAtTop ();
	}
	public void level5()
	{
		StartCoroutine (loading ());
		chkpoint1.isStart = false;
		Application.LoadLevel (6);
		Time.timeScale = 1;
		AdsManager.Instance.ShowBannerAtTop ();
	}
	public void level6()
	{
		StartCoroutine (loading ());
		chkpoint1.isStart = false;
		Application.LoadLevel (7);
		Time.timeScale = 1;
		AdsManager.Instance.ShowBannerAtTop ();
	}
	public void level7()
	{
		StartCoroutine (loading ());
		Application.LoadLevel (8);
		Time.timeScale = 1;
		AdsManager.Instance.ShowBannerAtTop ();
	}
	public void level8()
	{
		StartCoroutine (loading ());
		Application.LoadLevel (9);
		Time.timeScale = 1;
		AdsManager.Instance.ShowBannerAtTop ();
	}
	public void level9()
	{
		StartCoroutine (loading ());
		Application.LoadLevel (10);
		Time.timeScale = 1;
		AdsManager.Instance.ShowBannerAtTop ();
	}
	public void level10()
	{
		StartCoroutine (loading ());
		Application.LoadLevel (11);
		Time.timeScale = 1;
		AdsManager.Instance.ShowBannerAtTop ();
	}
	/// <summary>
	/// The five-second wait is in scaled time, so it needs the nonzero timeScale that each level
	/// handler sets.
	/// </summary>
	IEnumerator loading()
	{
		loading_image.SetActive (true);
		yield return new WaitForSeconds (5);
		loading_image.SetActive (false);
	}


}
