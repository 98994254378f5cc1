using UnityEngine;
using UnityEngine.UI;

public class volum_change : MonoBehaviour {

	public Slider Volum;
	public AudioSource myMusic;
	
	// Update is called once per frame
	void Update () {
		// Copied every frame, so moving the slider changes the music at once.
		myMusic.volume = Volum.value;
	}
}
