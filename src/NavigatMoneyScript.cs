/*
 * Animates one floating money label: it eases to the given local X in 0.3 seconds, waits, eases
 * back to 0, then destroys itself 1.5 seconds after starting.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class NavigatMoneyScript : MonoBehaviour
{
    public TMP_Text money;

    public void StartAnim(float x)
    {
        StartCoroutine(OnComplete(x));
    }


    IEnumerator OnComplete(float x)
    {
        this.transform.LeanMoveLocalX(x, 0.3f).setEaseOutQuart();
        yield return new WaitForSeconds(1.1f);
        this.transform.LeanMoveLocalX(0f, 0.3f).setEaseOutQuart();
        yield return new WaitForSeconds(0.4f);
        Destroy(this.gameObject);
    }
}
