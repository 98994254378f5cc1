using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class NextLevel : MonoBehaviour {
    public string levelname;
    
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void nextLevels()
    {
        // Win, pause and fail screens leave time scale and volume at 0, so both are reset before
        // the next level loads.
        Time.timeScale = 1;
        AudioListener.volume = 1;
        SceneManager.LoadScene(levelname);
        AdsManager.Instance.ShowInterstitial();
    }
}
