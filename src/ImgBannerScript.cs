/*
 * Shows an item's sprite on a banner and lets the player add that item to the cart. SetImage looks
 * the sprite up through ImageScriptManager. A blank id, "Empty" or a thrown exception falls back
 * to RemoveImg. AddItemOnCart appends the held id to the shared cart list, plays a clip and
 * refreshes the cart.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImgBannerScript : MonoBehaviour
{
    public string itemNameId;
    public Image lastItemImg;
    AudioSource audioSource;

    public AudioClip addCart;

    public Sprite defaultImg;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public void SetImage(string id)
    {
        try
        {
            itemNameId = id;
            if (id != "" && id != "Empty")
            {
                lastItemImg.sprite = ImageScriptManager.instance.GetItemImage(itemNameId);
            }
            else
            {
                // A placeholder id clears the banner instead of being looked up.
                RemoveImg();
            }
        }
        catch (System.Exception e)
        {
            RemoveImg();
            Debug.LogWarning(e);
        }
    }

    public void AddItemOnCart()
    {
        if (lastItemImg.sprite == null)
        {
            return;
        }
        // After RemoveImg the sprite is defaultImg, not null, so this id check is what blocks
        // adding a cleared banner.
        if(itemNameId == null || itemNameId == "")
        {
            return;
        }
        // The id is added before DisplayItem and TotalPrice run, so both see the new item.
        ShoppingScript.listOfItemInCard.Add(itemNameId);
        audioSource.clip = addCart;
        audioSource.Play();
        CartScript.instance.DisplayItem();
        CartScript.instance.TotalPrice();
    }

    public void RemoveImg()
    {
        try
        {
            itemNameId = "";
            lastItemImg.sprite = defaultImg;
        }
        catch (System.Exception e)
        {
            Debug.LogWarning(e);
        }
    }
}
