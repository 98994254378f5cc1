using UnityEngine;

public class EnemyScript : MonoBehaviour {
    public GameObject JumpBtn;
    public GameObject injureflyBtn;
    public GameObject Flybtn;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Only a collider tagged Cube hides the injured-fly button; other tags are ignored.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Cube")
        {
            injureflyBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Any collider leaving, whatever its tag, restores the jump and fly buttons.
    /// </summary>
    void OnTriggerExit()
    {
        JumpBtn.SetActive(true);
        Flybtn.SetActive(true);

    }
}
