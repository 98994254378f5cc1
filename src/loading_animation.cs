/*
 * Fills a slider on every frame and then loads the level name that LevelSelection saved under
 * levels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class loading_animation : MonoBehaviour {
    public Slider LoadingSlider;
    private string level;
	// Use this for initialization
	void Start ()
    {
        level = PlayerPrefs.GetString("levels");
        LoadingSlider.value = LoadingSlider.minValue;
        Time.timeScale = 1;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Adds 0.2 per frame. Start sets timeScale to 1 so this step is not zero.
        LoadingSlider.value += Time.timeScale * 0.2f;
        if (LoadingSlider.value >=99)
        {
            SceneManager.LoadScene(level);
        }
	}
}
