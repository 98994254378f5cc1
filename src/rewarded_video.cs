/*
 * Shows the saved score, shows or hides the rewarded-ad button depending on whether the
 * "rewardedVideo" placement is ready, and plays that ad on request. A fully watched ad adds 300 to
 * the saved score, and a failed one shows rewardedFailed. It also sets the "noadd" flag from 0 to
 * 1 and can wipe all saved prefs.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class rewarded_video : MonoBehaviour {
	public Text scoretext;
	public GameObject rewardedFailed;
	public GameObject noadbtnclosed;
	public GameObject rewardbtnnotready;
	// Use this for initialization
	void Start () {
		scoretext.text = PlayerPrefs.GetInt ("score").ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshes every frame only in scene 1, so a reward credited there shows up immediately.
		if (Application.loadedLevel == 1) {
			scoretext.text = PlayerPrefs.GetInt ("score").ToString ();
		}
		if (!Advertisement.IsReady ("rewardedVideo")) {
			rewardbtnnotready.SetActive(false);
		} else {
			rewardbtnnotready.SetActive(true);
		}
	}

	public void ShowRewardedAd()
	{
		Debug.Log ("chk reward");
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}

	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score") + 300);
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			rewardedFailed.SetActive (true);
			break;
		}
	}
	public void adsRemove()
	{

		int noAds = PlayerPrefs.GetInt ("noadd");

		// Only the first call increments the key; Save writes it to storage at once rather than on
		// quit.
		if (noAds == 0) {
			Debug.Log ("chk");
			PlayerPrefs.SetInt ("noadd", PlayerPrefs.GetInt ("noadd") + 1);
			PlayerPrefs.Save ();
			noadbtnclosed.SetActive (false);
		} else {
			Debug.Log ("chk 2");
		}

	}
	public void deletepref()
	{
		PlayerPrefs.DeleteAll ();
	}
}
