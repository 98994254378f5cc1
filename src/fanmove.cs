/*
 * Spins this object about its Y axis, ten degrees per frame.
 */
using UnityEngine;

public class fanmove : MonoBehaviour 
{

	void Start ()
	{
	}

	void Update ()
	{
		transform.Rotate (0f, 10, 0f);
	}

}
