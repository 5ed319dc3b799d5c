/*
 * After four seconds, moves this object onto CasherScript.instance.phonePlace, copying its
 * position and rotation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PhonePlacementScript : MonoBehaviour
{
    private void Start()
    {
        StartCoroutine(DelayM());
    }

    IEnumerator DelayM()
    {
        yield return new WaitForSeconds(4f);
        // On any exception the error is logged and the object stays where it was.
        try
        {
            transform.position = CasherScript.instance.phonePlace.position;
            transform.rotation = CasherScript.instance.phonePlace.rotation;
        }
        catch (System.Exception ss)
        {
            Debug.LogError(ss);
        }
    }
}
