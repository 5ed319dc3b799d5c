/*
 * When enabled, polls the particle system every half second and, once it has finished, deactivates
 * or destroys the object depending on OnlyDeactivate.
 */
using System.Collections;
using UnityEngine;

//Put this script on a Particle System root

[RequireComponent(typeof(ParticleSystem))] public class CFX_AutoDestructShuriken : MonoBehaviour
{
    public bool OnlyDeactivate;

    void OnEnable()
    {
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive ()
    {
        ParticleSystem ps = this.GetComponent<ParticleSystem>();
        while(ps != null)
        {
            yield return new WaitForSeconds(0.5f);
            // IsAlive(true) also counts child particle systems as still alive.
            if(!ps.IsAlive(true))
            {
                if(OnlyDeactivate)
                {
                    this.gameObject.SetActive(false);
                }
                else
                    GameObject.Destroy(this.gameObject);
                break;
            }
        }
    }
}
