/*
 * Runs a three-second start countdown: the Rigidbody stays kinematic while thre, two and one show
 * one second apart, then go appears and physics takes over.
 */
using UnityEngine;
using System.Collections;

public class three : MonoBehaviour {
	public GameObject one;
	public GameObject two;
	public GameObject thre;
	public GameObject go;
	// Use this for initialization
	void Start () {
		// Kinematic keeps the body from falling or being pushed until one_fun clears it.
		GetComponent<Rigidbody> ().isKinematic = true;
		thre.SetActive (true);
		StartCoroutine (three_fun ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator three_fun()
	{
		yield return new WaitForSeconds (1);
		two.SetActive (true);
		thre.SetActive (false);
		StartCoroutine (two_fun ());
	}
	IEnumerator two_fun()
	{
		yield return new WaitForSeconds (1);
		two.SetActive	(false);
		one.SetActive (true);
		StartCoroutine (one_fun ());
	}
	IEnumerator one_fun()
	{
		yield return new WaitForSeconds (1);
		one.SetActive (false);
		go.SetActive (true);
		GetComponent<Rigidbody> ().isKinematic = false;
	}
}
