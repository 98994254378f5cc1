/*
 * Runs the in-level pause and exit menus. Start records the active scene name so Restart can
 * reload it, and makes several calls on AdsManager.Instance. Pause, Restart, yes and menu change
 * the global audio volume and time scale, which stay set across scene loads, so every path that
 * leaves the level resets them. mainmenu and No only show or hide the exit confirmation, while yes
 * and menu change the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GamePlay : MonoBehaviour {
    public GameObject PauseMenu;
    public GameObject Exitmenu;
    public AudioSource music;
    private string levelname;
    

	// Use this for initialization
	void Start () {
        // Read once here, so Restart always reloads whichever scene was active when this object
        // started.
        levelname = SceneManager.GetActiveScene().name;
        AdsManager.Instance.DestroyNativeLargeTopLeft();
        AdsManager.Instance.DestroyNativeLargeTopRight();
        AdsManager.Instance.DestroyNativeLargeBottomLeft();
        AdsManager.Instance.DestroyNativeLargeBottomRight();
        AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Pausing mutes all audio and freezes time, and Resume, Restart, yes and menu set both back to 1.
    /// </summary>
    public void Pause()
    {
        AudioListener.volume = 0;
        PauseMenu.SetActive(true);
        Time.timeScale = 0;
        AdsManager.Instance.ShowHeyzappUnityAndAdmob();

    }

    public void Resume()
    {
        AudioListener.volume = 1;
         PauseMenu.SetActive(false);
         Time.timeScale = 1;
    }

    public void Restart()
    {
        AudioListener.volume = 1;
        // LoadScene finishes on a later frame, so the reset on the next line still runs first and
        // carries over into the reloaded scene.
        SceneManager.LoadScene(levelname);
         Time.timeScale = 1;
    }

    public void mainmenu()
    {
        Exitmenu.SetActive(true);
    }
    public void No()
    {
        Exitmenu.SetActive(false);
    }
    public void yes()
    {
        AudioListener.volume = 1;
        SceneManager.LoadScene("loading");
        Time.timeScale = 1;
    }
    public void menu()
    {
        AudioListener.volume = 1;
        // Loads build index 0, the first scene in Build Settings, unlike yes, which loads the
        // scene named loading.
        SceneManager.LoadScene(0);
        Time.timeScale = 1;

    }





}
