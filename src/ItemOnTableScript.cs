/*
 * Drives one checkout-table slot whose first child is the item. TransferItem plays the scan
 * particles, sound and "Transfer" animation trigger, and stores its sound flag in soundOn.
 * DestroyItem hides the child and reports it, with that stored flag, to
 * AccountingItemsOnTableScript on the parent. Calling DestroyItem without a prior TransferItem
 * passes soundOn's default of false.
 */
using UnityEngine;

public class ItemOnTableScript : MonoBehaviour
{
    private AudioSource audioSource;
    [SerializeField]
    private AudioClip cashierScanner;
    private Animator animator;
    public ParticleSystem particleSystem;
    private bool soundOn;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        animator = GetComponent<Animator>();
        // The collider starts disabled, and TransferItem disables it again.
        transform.GetComponent<Collider>().enabled = false;
    }

    public bool IsThereItem()
    {
        if (transform.childCount == 0)
        {
            return false;
        }
        return true;
    }
    public void TransferItem(bool moneySoundOn = true)
    {
        if(transform.childCount == 0)
        {
            return;
        }
        soundOn = moneySoundOn;
        particleSystem.Play();
        transform.GetComponent<Collider>().enabled = false;
        animator.SetTrigger("Transfer");
        audioSource.clip = cashierScanner;
        audioSource.pitch = 1;
        audioSource.volume = 0.5f;
        audioSource.Play();
    }
    public void DestroyItem()
    {
        if(transform.childCount == 0)
        { 
            return; 
        }
        // The child is only deactivated and stays parented, so GetChild(0) on the next line still
        // returns the same object.
        transform.GetChild(0).gameObject.SetActive(false);
        transform.parent.GetComponent<AccountingItemsOnTableScript>().RemoveOneItem(transform.GetChild(0).gameObject, soundOn);
    }
}
