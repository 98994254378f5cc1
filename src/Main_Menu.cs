/*
 * Runs the main menu. Start copies the global AudioListener.pause flag onto the two music toggle
 * objects, and MusicON and MusicOFF change the flag and both toggles together so they stay in
 * step. Pressing Escape opens the exit confirmation, where No hides it and yes quits. Play moves
 * to Level_Selection, and MoreGames and FeedBack open external store pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main_Menu : MonoBehaviour {
    public GameObject musicOn;
    public GameObject musicOFF;
    public GameObject ExitGame;
	// Use this for initialization
	void Start () {

        // AudioListener.pause is static and outlasts scene loads, so coming back to the menu shows
        // the music state chosen last.
        if (AudioListener.pause == true)
        {
            musicOn.SetActive(false);
            musicOFF.SetActive(true);
           
        }
        else
        {
            musicOn.SetActive(true);

            musicOFF.SetActive(false);
            
        }
        AdsManager.Instance.ShownativeaddLargeTopLeft();
        AdsManager.Instance.DestroyNativeLargeTopRight();
        AdsManager.Instance.DestroyNativeLargeBottomLeft();
        AdsManager.Instance.DestroyNativeLargeBottomRight();
        AdsManager.Instance.DestroyNativeSmallTopCentre();
	}
	
	// Update is called once per frame
	void Update () {
        // This is checked every frame. Each press activates the panel again and calls
        // ShowInterstitial again.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ExitGame.SetActive(true);
            AdsManager.Instance.ShowInterstitial();
        }
	}

    public void Play()
    {
        SceneManager.LoadScene("Level_Selection");
        AdsManager.Instance.DestroyNativeLargeTopRight();
        AdsManager.Instance.DestroyNativeLargeTopLeft();
        AdsManager.Instance.DestroyNativeLargeBottomLeft();
        AdsManager.Instance.DestroyNativeLargeBottomRight();
        AdsManager.Instance.DestroyNativeSmallTopCentre();


    }

    public void MoreGames()
    {

        // The page opens in an external app or the browser, and the game keeps running.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=MitaTra&hl=en");

    }

    public void FeedBack()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.obdatec.spiderman.game");
    }

    public void MusicON()
    {
        AudioListener.pause = false;
        musicOn.SetActive(true);
        musicOFF.SetActive(false);
    }
    public void MusicOFF()
    {
        AudioListener.pause = true;
        musicOn.SetActive(false);
        musicOFF.SetActive(true);
    }

    public void No()
    {
        ExitGame.SetActive(false);
    }
    public void yes()
    {
        // Application.Quit does nothing when run inside the editor.
        Application.Quit();
    }
}
