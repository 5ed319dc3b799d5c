/*
 * Toggles the store between open and closed. It drives an Animator bool, flips CandyStoreManager's
 * StoreOpenStatus, and plays the open or close clip at its own volume. Opening also opens the main
 * door and can close the tutorial.
 */
using UnityEngine;

public class OpenCloseStoreBanner : MonoBehaviour
{
    Animator animator;

    [SerializeField] AudioSource audioSource;
    [SerializeField] AudioClip openClip;
    [SerializeField] AudioClip closeClip;

    void Start()
    {
        // OpenCloseStore, OpenStore and CloseStore use this cached Animator, so they need Start to
        // have run first.
        this.animator = base.GetComponent<Animator>();
    }

    public void OpenCloseStore()
    {
        // Closing plays at volume 0.09 and opening at 0.15.
        if (CandyStoreManager.instance.StoreOpenStatus == true)
        {
            CloseStore();
            audioSource.volume = 0.09f;
            audioSource.clip = closeClip;
            audioSource.Play();
        }
        else
        {          
            OpenStore();
            audioSource.volume = 0.15f;
            audioSource.clip = openClip;
            audioSource.Play();
        }
    }

    public void OpenStore()
    {
        animator.SetBool("OpenStore", true);
        CandyStoreManager.instance.StoreOpenStatus = true;
        // Only opening touches the main door; CloseStore leaves it as it is.
        CandyStoreManager.instance.storeMainDoor.Open();

        try
        {
            if (TutorialManager.instance != null)
            {
                // Step 7 is the one SetPricecPanalScript advances to after a price change. Any
                // exception from the tutorial check is swallowed.
                if (TutorialManager.instance.indexTutorialToCheck == 7 || TutorialManager.instance.checkFromBanner)
                {
                    PlayerUI.instance.CloseTutorial();
                }
            }
        }
        catch { }
        
        
    }

    public void CloseStore()
    {
        animator.SetBool("OpenStore", false);
        CandyStoreManager.instance.StoreOpenStatus = false;
    }
}
