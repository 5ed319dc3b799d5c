/*
 * Toggles a door through the Animator bool "Open", playing its sound on each toggle, and starts
 * every door closed.
 */
using UnityEngine;

public class DoorScript : MonoBehaviour
{
    Animator animator;
    AudioSource audioSource;

    public bool isThisCandyStoreDoor = false;

    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
        animator = GetComponent<Animator>();
        Close();
    }

    public void OpenClose()
    {
        if (animator.GetBool("Open"))
        {
            Close();
        }
        else
        {
            Open();
        }

        audioSource.Play();
    }

    public void Open()
    {
        animator.SetBool("Open", true);

        try
        {
            // Opening the candy store door while the tutorial checks step 1 calls FillTutorial
            // with the next task text and moves the checked index to 2; any exception here is
            // swallowed.
            if (TutorialManager.instance != null && isThisCandyStoreDoor && TutorialManager.instance.indexTutorialToCheck == 1)
            {
                TutorialManager.instance.FillTutorial("Order goods via computer");
                TutorialManager.instance.indexTutorialToCheck = 2;
            }
        }
        catch { }

    }

    public void Close()
    {
        animator.SetBool("Open", false);
    }
}
