/*
 * Handles a level's outcome and its menu buttons: hitting a "Street"-tagged collider shows the
 * fail texts and the fail panel three seconds later, while hitting "Finish" starts fireworks, adds
 * 300 to the saved score, updates the unlock count and shows the complete panel after eight
 * seconds. The panels and pause freeze play by zeroing Time.timeScale and the listener volume, and
 * the buttons set both back to 1.
 */
using UnityEngine;
using System.Collections;

public class gameplay : MonoBehaviour {
	public GameObject levelFail;
	public GameObject levelComplete;
	public GameObject pausepanel;
	public GameObject chain_break;
	public GameObject firework;
	public GameObject font;
	public GameObject font1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag =="Street"){
			font.SetActive (true);
			font1.SetActive (true);
			chain_break.SetActive(false);
			StartCoroutine (level_fail ());
		}
		if(col.gameObject.tag == "Finish"){
			firework.SetActive (true);
			StartCoroutine (level_comp ());
			PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score") + 300);
			int count = PlayerPrefs.GetInt("count");
			// count is the number of unlocked levels and rises by one only when this scene's build
			// index exceeds it, e.g. count 2 in scene 3 becomes 3, while replaying scene 2 leaves
			// it at 2.
			if (Application.loadedLevel > count) {
				count++;
			}
			PlayerPrefs.SetInt ("count", count);
			Debug.Log ("hhckc");
		}
	}
	public void restart(){
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.LoadLevel (Application.loadedLevel);
		AdsManager.Instance.ShowInterstitial ();
	}
	public void manue()
	{
		chkpoint1.chance = 2;
		Application.LoadLevel (0);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void next()
	{
		chkpoint1.chance = 2;
		chkpoint1.isStart = false;
		Application.LoadLevel (Application.loadedLevel + 1);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void resume(){
		pausepanel.SetActive (false);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		AdsManager.Instance.ShowInterstitial ();
	}
	public void pause()
	{
		StartCoroutine (pause_btn_sound());
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.ShowHeyzappUnityAndAdmob ();
		AdsManager.Instance.ShowInterstitial ();
	}
	/// <summary>
	/// WaitForSeconds runs on scaled time, so the eight-second delay elapses only while timeScale
	/// is nonzero, and the panel it shows then freezes the game.
	/// </summary>
	IEnumerator level_comp(){
		yield return new WaitForSeconds(8);
		levelComplete.SetActive (true);
		Time.timeScale = 0;
		AudioListener.volume = 0;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.ShowUnityAddAndAdmob ();
		AdsManager.Instance.ShowBannerAtTop ();
	}
	IEnumerator level_fail()
	{
		yield return new WaitForSeconds (3);
		levelFail.SetActive (true);
		Time.timeScale = 0;
		AudioListener.volume = 0;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.ShowHeyzappUnityAndAdmob ();
		AdsManager.Instance.ShowBannerAtTop ();
	}
	/// <summary>
	/// The 0.3-second delay also needs a nonzero timeScale; only after it does the pause panel show
	/// and time stop.
	/// </summary>
	IEnumerator pause_btn_sound(){
		yield return new WaitForSeconds (0.3f);
		pausepanel.SetActive (true);
		Time.timeScale = 0;
		AudioListener.volume = 0;
	}
}
