/*
 * Shows one randomly chosen emoji from a group for five seconds, and some calls show nothing at
 * all. Each run stops any earlier emoji coroutine and hides every emoji first, so at most one
 * emoji is visible at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EmojiUIScript : MonoBehaviour
{
    public List<Transform> happyEmpjis;
    public List<Transform> sadEmpjis;
    public List<Transform> expensiveEmpjis;
    public void RunHappyEmoji()
    {
        // Range(0, 10) yields 0 to 9, so values of 6 or more give a 4 in 10 chance.
        if (Random.Range(0, 10) >= 6)
        {
            int index = Random.Range(0, happyEmpjis.Count);
            // Stopping earlier coroutines keeps an older five second timer from running on after
            // the new emoji appears.
            StopAllCoroutines();
            StartCoroutine(RunHappyEmo(index));
        }
    }
    IEnumerator RunHappyEmo(int index)
    {
        StopAll();
        happyEmpjis[index].gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        happyEmpjis[index].gameObject.SetActive(false);
    }
    public void RunSadEmoji()
    {
        if (Random.Range(0, 10) >= 6)
        {
            int index = Random.Range(0, sadEmpjis.Count);
            StopAllCoroutines();
            StartCoroutine(RunSadEmo(index));
        }
    }
    IEnumerator RunSadEmo(int index)
    {
        StopAll();
        sadEmpjis[index].gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        sadEmpjis[index].gameObject.SetActive(false);
    }
    public void RunExpensiveEmoji()
    {
        // Values of 3 or more give a 7 in 10 chance, higher than happy or sad.
        if (Random.Range(0, 10) >= 3)
        {
            int index = Random.Range(0, expensiveEmpjis.Count);
            StopAllCoroutines();
            StartCoroutine(RunExpensiveEmo(index));
        }
    }
    IEnumerator RunExpensiveEmo(int index)
    {
        StopAll();
        expensiveEmpjis[index].gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        expensiveEmpjis[index].gameObject.SetActive(false);
    }
    /// <summary>
    /// Hides every emoji in all three groups.
    /// </summary>
    void StopAll()
    {
        foreach (var item in happyEmpjis)
        {
            item.gameObject.SetActive(false);
        }
        foreach (var item in sadEmpjis)
        {
            item.gameObject.SetActive(false);
        }
        foreach (var item in expensiveEmpjis)
        {
            item.gameObject.SetActive(false);
        }
    }
}
