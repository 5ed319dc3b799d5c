/*
 * Runs one license card. Refresh sets the buy button to Locked, Opened or a price, using the
 * player's level and LevelManagerScript.licensesOpened. PressBuyButton charges the price and adds
 * the branch of each shown item to that list.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class LicensItemScript : MonoBehaviour
{
    [Header("UI-Elemants")]
    public float price;
    public List<Image> imgs;
    public int lvlOpen;
    public TMP_Text levelWillOpenText;
    public TMP_Text priceButtonText;
    public LicensItem licensItemObj;
    [Header("Colors")]
    public Color greenColor;
    public GameObject btn;
    public void Refresh()
    {
        levelWillOpenText.text = lvlOpen.ToString();
        if (LevelManagerScript.instance.GetLevel() >= lvlOpen)
        {
            // The branch is the first two dash-separated parts of the first image's sprite name,
            // so "a-b-c" gives "a-b". A name without a dash throws here. Only the first item
            // decides whether the card shows Opened.
            string branchName = imgs[0].sprite.name.Split("-")[0] + "-" + imgs[0].sprite.name.Split("-")[1];
            if(LevelManagerScript.instance.licensesOpened.Contains(branchName))
            {
                btn.GetComponent<Button>().interactable = false;
                priceButtonText.text = "Opened";
                btn.GetComponent<Image>().color = Color.blue;
            }
            else
            {
                btn.GetComponent<Button>().interactable = true;
                // Shows one decimal place, so 150 becomes "150.0" and 12.345 becomes "12.3".
                priceButtonText.text = string.Format("{0:0.0}", price);
                btn.GetComponent<Image>().color = greenColor;
            }
        }
        else
        {
            btn.GetComponent<Button>().interactable = false;
            priceButtonText.text = "Locked";
            btn.GetComponent<Image>().color = Color.grey;
        }
        
    }

    public void PressBuyButton()
    {
        if (MoneyManager.instance.SubMoney(price, true))
        {
            int i = 0;
            foreach(Image img in imgs)
            {
                if(img.enabled && img.sprite != null)
                {
                    // i advances for every image, enabled or not, so imgs and itemsInThisLicenses
                    // stay aligned by position. A branch already in the list is not added again.
                    string branch = licensItemObj.itemsInThisLicenses[i];
                    if (!LevelManagerScript.instance.licensesOpened.Contains(branch))
                    {
                        LevelManagerScript.instance.licensesOpened.Add(branch);
                    }
                }
                i++;
            }
            btn.GetComponent<Button>().interactable = false;
            priceButtonText.text = "Opened";
            btn.GetComponent<Image>().color = Color.blue;
        }
    }

}
