/*
 * Stops this object's particle system, children included, effectDuration seconds after each
 * enable, then disables any CFX_Demo_Translate on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoStopLoopedEffect : MonoBehaviour {

	public float effectDuration = 2.5f;
	
	float timeLeft = 0;
	
	void OnEnable()
	{
		timeLeft = effectDuration;
	}
	void Update () 
	{
		if(timeLeft > 0)
		{
			timeLeft -= Time.deltaTime;
			// Fires once per enable, because timeLeft then stays at or below zero until OnEnable
			// resets it.
			if(timeLeft <= 0)
			{
				GetComponent<ParticleSystem>().Stop(true);
				CFX_Demo_Translate movement = gameObject.GetComponent<CFX_Demo_Translate>();
				if(movement != null)
					movement.enabled = false;
			}
		}
	}
}
