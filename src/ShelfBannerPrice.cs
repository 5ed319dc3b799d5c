/*
 * Drives a shelf's price banner: the off state disables its collider and shows a placeholder price
 * with a 0/0 count, the on state re-enables the collider with a given price, and SetPrice opens a
 * canvas while freezing player movement and showing the cursor.
 */
using UnityEngine;
using TMPro;

public class ShelfBannerPrice : MonoBehaviour
{
    [Header("Banner Elemants")]
    public TMP_Text priceText;
    public TMP_Text remainingItemText;

    [Header("Canvas Elemants")]
    public GameObject canvasd;

    private void Awake()
    {
        SetBannerOff();
    }

    public void SetPrice()
    {
        canvasd.SetActive(true);
        PlayerBody.instance.DisableEnablePlayerMovement(false);
        Cursor.visible = true;
    }

    public void SetBannerOff()
    {
        this.transform.GetComponent<Collider>().enabled = false;
        SetBannerPriceText("-----");
        SetRemainingItemCount(0, 0);
    }
    public void SetBannerOn(string price)
    {
        this.transform.GetComponent<Collider>().enabled = true;
        SetBannerPriceText(price);
    }
    public void SetRemainingItemCount(int remain, int max)
    {
        // Formats as remain/max, e.g. 3 and 10 give 3/10.
        remainingItemText.text = remain.ToString() + "/" + max.ToString();
    }
    void SetBannerPriceText(string text)
    {
        this.priceText.text = text;
    }
}
