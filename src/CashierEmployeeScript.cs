/*
 * Automates the cashier with a coroutine started in OnEnable and stopped in OnDisable. The
 * coroutine waits for a customer on the first point and for an item on the table. It then
 * transfers items place by place, plays the cash sound and repeats.
 */
using System.Collections;
using UnityEngine;

public class CashierEmployeeScript : MonoBehaviour
{
    Animator animator;
    AudioSource audioSource;
    public AudioClip cashSound;
    Coroutine cashierRoutine;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
        animator = GetComponent<Animator>();
    }

    IEnumerator CashierJop()
    {
        while (true)
        {
            // Both waits poll once per frame.
            while (!CasherScript.instance.IsThereCustomerOnFirstPoint())
            {
                yield return null;
            }

            while (IsAllItemPlaceIsEmpty())
            {
                yield return null;
            }

            try
            {
                // Animator errors are swallowed so the loop keeps running.
                animator.SetBool("Accountable", true);
            }
            catch
            {

            }

            // Occupied places take 1.2 s each and empty ones 0.1 s. Example: two items among five
            // places take 2.4 + 0.3 = 2.7 s before the cash sound.
            for (int i = 0; i < CasherScript.instance.itemPointOnTable.childCount; i++)
            {
                if (CasherScript.instance.itemPointOnTable.GetChild(i).GetComponent<ItemOnTableScript>().IsThereItem())
                {
                    CasherScript.instance.itemPointOnTable.GetChild(i).GetComponent<ItemOnTableScript>().TransferItem(false);
                    yield return new WaitForSeconds(1.2f);
                }
                else
                {
                    yield return new WaitForSeconds(0.1f);
                }
            }

            try
            {
                audioSource.clip = cashSound;
                audioSource.Play();
                animator.SetBool("Accountable", false);
            }
            catch
            {

            }
            // Short pause before checking for the next customer.
            yield return new WaitForSeconds(0.3f);
        }
    }

    /// <summary>
    /// True when no place under itemPointOnTable holds an item, including when there are no places.
    /// </summary>
    bool IsAllItemPlaceIsEmpty()
    {
        foreach (Transform itemPlace in CasherScript.instance.itemPointOnTable)
        {
            if (itemPlace.GetComponent<ItemOnTableScript>().IsThereItem())
            {
                return false;
            }
        }
        return true;
    }

    void OnEnable()
    {
        cashierRoutine = StartCoroutine(CashierJop());
    }

    void OnDisable()
    {
        if (cashierRoutine != null)
        {
            StopCoroutine(cashierRoutine);
            cashierRoutine = null;
        }
    }
}
