/*
 * Disposes of cardboard boxes. PutInTrash acts only when the player is holding an object tagged
 * "ItemsBox": it plays the clip, drops the box from the customer manager's cardboard list, empties
 * the player's hands, destroys the box, and may move the tutorial from step 5 to step 6.
 * PutObjectInTrash does the same for a box passed in, with no checks on its tag or on the player's
 * hands.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrashScript : MonoBehaviour
{
    AudioSource audioSource;
    public AudioClip audioClip;
    public Transform point;

    void Start()
    {
        // Cached once here; both disposal methods use it, so it must be set before either is
        // called.
        audioSource = GetComponent<AudioSource>();
    }
    public void PutInTrash()
    {
        if (PlayerBody.instance.HandsFull() && PlayerBody.instance.theObjectInHands.CompareTag("ItemsBox"))
        {
            audioSource.clip = audioClip;
            audioSource.Play();
            // Kept in a local before HandsEmptying, so the object destroyed is the one that was
            // held.
            GameObject theBox = PlayerBody.instance.theObjectInHands;
            CustomerAiManager.instance.CardboardOwned.Remove(theBox);
            PlayerBody.instance.HandsEmptying();
            Destroy(theBox);
            // Any exception in the tutorial step is swallowed; by then the box is already
            // destroyed.
            try
            {
                if (TutorialManager.instance != null && TutorialManager.instance != null && TutorialManager.instance.indexTutorialToCheck == 5)
                {
                    TutorialManager.instance.FillTutorial("You can change the price using the price card on the shelf");
                    TutorialManager.instance.indexTutorialToCheck = 6;
                }
            }
            catch
            {
            }
        }
    }
    public void PutObjectInTrash(GameObject box)
    {
        audioSource.clip = audioClip;
        audioSource.Play();
        CustomerAiManager.instance.CardboardOwned.Remove(box);
        Destroy(box);
    }
}
