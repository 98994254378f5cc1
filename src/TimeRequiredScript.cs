using UnityEngine;
using UnityEngine.UI;

public class TimeRequiredScript : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives scene loads. Start clears it for each level.
    /// </summary>
    public static bool islevelfailed;

    public GameObject timeCanvas;

    public Text timerLabel;
    public GameObject levelfailedtext;
    public float time;
    
    int minutes;
    int seconds;
    int wholeSeconds;
    
    
    // Use this for initialization
    void Start ()
    {
        islevelfailed = false;
        Invoke("Dia", 1);
        Invoke("DiaOff", 7);
    }
    
    // Update is called once per frame
    void Update ()
	{
			if (!islevelfailed)
			{
				time -= Time.deltaTime;
				// The cast truncates toward zero. For example, 75.4 s shows 1:15. From 0 down to
				// just above -1 s, wholeSeconds is still 0, so failure fires once time reaches -1.
				wholeSeconds = (int) time;
				minutes = wholeSeconds / 60;
				seconds = wholeSeconds % 60;
				timerLabel.text = string.Format("{0:0}:{1:00}", minutes, seconds );
			}
			// Runs only once, because the flag stops both the countdown and this block.
			if (wholeSeconds < 0 && !islevelfailed)
			{
				islevelfailed = true;
				Time.timeScale = 0;
				levelfailedtext.SetActive(true);
				AudioListener.volume = 0f;
				timeCanvas.SetActive(false);
                AdsManager.Instance.ShowHeyzappUnityAndAdmob();
			}

	}

    void Dia()
    {
       

    }
    void DiaOff()
    {
       

    }



}
