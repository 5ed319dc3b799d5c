/*
 * Counts down effectDuration after each enable, then stops the particle system with its children
 * and disables any CFX_Demo_Translate on the object.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))] public class CFX_AutoStopLoopedEffect : MonoBehaviour
{
	public float effectDuration = 2.5f; 

    private float d;

void OnEnable()
{
    d = effectDuration;
}

	void Update ()
	{
	    // Once d reaches zero the stop runs just once until the next enable.
	    if (d > 0)
	    {
	        d -= Time.deltaTime;
	        if (d <= 0)
	        {
	            GetComponent<ParticleSystem>().Stop(true);
                //stop loop scripts
                CFX_Demo_Translate tr = gameObject.GetComponent<CFX_Demo_Translate>();
	            if (tr != null)
	            {
	                tr.enabled = false;
	            }
	        }
	    }
	}
}
