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
        // Win, pause and fail screens leave time scale at 0, so it is reset before the next level
        // loads.
        Time.timeScale = 1;
        SceneManager.LoadScene(levelname);
        AdsManager.Instance.ShowInterstitial();
    }
}
