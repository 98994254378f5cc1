/*
 * Hides the lock overlays on the level-select screen. It reads the scene name that
 * SpiderControll.Start saves under SaveLevel. Start reads the saved name once, and Update applies
 * the same hides on every frame. Each branch hides every lock from lock2 up to that level's
 * number, so reaching level N unlocks levels 2 to N. No lock exists for level 1.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
    private string levelname;
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;
    public GameObject lock8;
    public GameObject lock9;
    public GameObject lock10;

   
	

	// Use this for initialization
	void Start () {

        // When nothing has been saved yet, no branch in Update matches and every lock stays
        // active.
        levelname = PlayerPrefs.GetString("SaveLevel");
        
	}
	
	// Update is called once per frame
	void Update () {
        // The comparisons are exact and case-sensitive. Level2 to Level5 are spelled with a
        // capital L and level6 to level10 in lowercase, so a branch runs only when the saved scene
        // name matches that spelling.
        if (levelname == "Level2")
        {
            lock2.SetActive(false);
        }
        if (levelname == "Level3")
        {
            lock2.SetActive(false);
            lock3.SetActive(false);
        }
        if (levelname == "Level4")
        {
            lock2.SetActive(false);
            lock3.SetActive(false);
            lock4.SetActive(false);
        }
        if (levelname == "Level5")
        {
            lock2.SetActive(false);
            lock3.SetActive(false);
            lock4.SetActive(false);
            lock5.SetActive(false);
        }
        // Only one branch can match because each compares against a different name. This branch
        // repeats the hides of the lower levels and adds lock6.
        if (levelname == "level6")
        {
            lock2.SetActive(false);
            lock3.SetActive(false);
            lock4.SetActive(false);
            lock5.SetActive(false);
            lock6.SetActive(false);
        }
        if (levelname == "level7")
        {
            lock2.SetActive(false);
            lock3.SetActive(false);
            lock4.SetActive(false);
            lock5.SetActive(false);
            lock6.SetActive(false);
            lock7.SetActive(false);
        }
        if (levelname == "level8")
        {
            lock2.SetActive(false);
            lock3.SetActive(false);
            lock4.SetActive(false);
            lock5.SetActive(false);
            lock6.SetActive(false);
            lock7.SetActive(false);
            lock8.SetActive(false);
        }
        if (levelname == "level9")
        {
            lock2.SetActive(false);
            lock3.SetActive(false);
            lock4.SetActive(false);
            lock5.SetActive(false);
            lock6.SetActive(false);
            lock7.SetActive(false);
            lock8.SetActive(false);
            lock9.SetActive(false);
        }
        // For example, entering the scene level10 saves that name, and this branch then hides all
        // nine locks, lock2 through lock10.
        if (levelname == "level10")
        {
            lock2.SetActive(false);
            lock3.SetActive(false);
            lock4.SetActive(false);
            lock5.SetActive(false);
            lock6.SetActive(false);
            lock7.SetActive(false);
            lock8.SetActive(false);
            lock9.SetActive(false);
            lock10.SetActive(false);
        }


       
	}
}
