/*
 * Starts the chosen level by saving levelName under the levels key, which loading_animation reads,
 * and then opening the Loading_Level scene. BackManu goes back to Main_Menu and makes several
 * AdsManager calls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour 
{
    public string levelName;
	// Use this for initialization
	void Start () 

	{
		
	}


	
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void loadinglevel()
	{
        // This is written before the load so that the loading scene picks up this button's level.
        PlayerPrefs.SetString("levels", levelName);

        SceneManager.LoadScene("Loading_Level");
        StartCoroutine(loadLevel());
	}



    /// <summary>
    /// After one second of scaled time, it repeats the same save and load.
    /// </summary>
    IEnumerator loadLevel()
    {

        yield return new WaitForSeconds(1.0f);
        PlayerPrefs.SetString("levels", levelName);
        SceneManager.LoadScene("Loading_Level");
    }
	

    public void BackManu()
    {

        SceneManager.LoadScene("Main_Menu");
        AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.ShownativeaddLargeTopLeft();
        AdsManager.Instance.DestroyNativeLargeTopRight();
        AdsManager.Instance.DestroyNativeLargeBottomLeft();
        AdsManager.Instance.DestroyNativeLargeBottomRight();
        AdsManager.Instance.DestroyNativeSmallTopCentre();
    }
}
