/*
 * Holds at most one cardboard box on a storage shelf and keeps easing it onto the slot's pose. The
 * player acts through InteractWithStorageShelfSlot: a full hand places the held box, an empty hand
 * takes the stored one. The player paths remove the box from CardboardOwned when placing it and
 * add it back when taking it. PutCardboardInThisSlot_SAVE and _AI place a box directly for loading
 * and for storage workers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class StorageShelfSlot : MonoBehaviour
{

    /// <summary>
    /// The stored box, or null; IsSlotEmpty reads only this, while the player paths check the
    /// slot's child count.
    /// </summary>
    public GameObject cardboardInSlot;
    public GameObject imgBanner;


    void Update()
    {
        if (cardboardInSlot != null)
        {
            if (cardboardInSlot.transform.position != transform.position)
            {
                // A factor of 10 times deltaTime moves about one sixth of the remaining way per
                // frame at 60 fps. Unity's approximate vector equality ends the easing.
                cardboardInSlot.transform.position = Vector3.Slerp(cardboardInSlot.transform.position, transform.position, 10 * Time.deltaTime);
                cardboardInSlot.transform.rotation = Quaternion.Slerp(cardboardInSlot.transform.rotation, transform.rotation, 10 * Time.deltaTime);
            }
        }
    }

    public void InteractWithStorageShelfSlot()
    {
        if (PlayerBody.instance.HandsFull())
        {
            PutCardboardInStorageShelf();
        }
        else
        {
            GetCardboardFromStorageShelf();
        }
    }

    void PutCardboardInStorageShelf()
    {
        // Any child of the slot blocks a new box, and the shelf two levels up must be built.
        if (transform.childCount != 0)
        {
            return;
        }

        if (!transform.parent.parent.GetComponent<StorageShelfScript>().isTheShelfBuilded)
        {
            return;
        }

        if (PlayerBody.instance.HandsFull())
        {
            // Only objects tagged ItemsBox are taken; anything else stays in the player's hands.
            if (PlayerBody.instance.theObjectInHands.CompareTag("ItemsBox"))
            {
                cardboardInSlot = PlayerBody.instance.theObjectInHands;
                cardboardInSlot.transform.parent = transform;
                PlayerBody.instance.HandsEmptying();
                CustomerAiManager.instance.CardboardOwned.Remove(cardboardInSlot);

                try
                {
                    string imgId = cardboardInSlot.GetComponent<CardboardScript>().GetCurrentItemID_SAVE();
                    imgBanner.GetComponent<ImgBannerScript>().SetImage(imgId);
                }
                catch { }
            }
            return;
        }
    }
    /// <summary>
    /// The banner is left unchanged, so the slot stays labelled for its item ID;
    /// StorageManagerScript relies on that label to find slots to refill.
    /// </summary>
    void GetCardboardFromStorageShelf()
    {
        if (transform.childCount == 0)
        {
            return;
        }

        if (PlayerBody.instance.HandsFull())
        {
            return;
        }

        PlayerBody.instance.SetItemInHands(cardboardInSlot);
        PlayerBody.instance.theObjectInHands.transform.parent = PlayerBody.instance.CenterHandsTransform();
        CustomerAiManager.instance.CardboardOwned.Add(cardboardInSlot);
        cardboardInSlot = null;
    }

    /// <summary>
    /// Makes the box kinematic without gravity and disables its collider. The banner image comes
    /// from the saved imgId, not from the box.
    /// </summary>
    public void PutCardboardInThisSlot_SAVE(GameObject cardboard,string imgId)
    {
        if (cardboard.GetComponent<Rigidbody>() != null)
        {
            cardboard.GetComponent<Rigidbody>().isKinematic = true;
            cardboard.GetComponent<Rigidbody>().useGravity = false;
        }
        cardboard.GetComponent<Collider>().enabled = false;
        cardboard.transform.position = transform.position;
        cardboard.transform.rotation = transform.rotation;
        cardboard.transform.parent = transform;
        cardboardInSlot = cardboard;

        try
        {
            imgBanner.GetComponent<ImgBannerScript>().SetImage(imgId);
        }
        catch { }
    }
    /// <summary>
    /// Like the save path, but also clears isTrigger and takes the banner image from the box's
    /// saved item ID.
    /// </summary>
    public void PutCardboardInThisSlot_AI(GameObject cardboard)
    {
        if (cardboard.GetComponent<Rigidbody>() != null)
        {
            cardboard.GetComponent<Rigidbody>().isKinematic = true;
            cardboard.GetComponent<Rigidbody>().useGravity = false;
        }
        cardboard.GetComponent<Collider>().isTrigger = false;
        cardboard.GetComponent<Collider>().enabled = false;
        cardboard.transform.position = transform.position;
        cardboard.transform.rotation = transform.rotation;
        cardboard.transform.parent = transform;
        cardboardInSlot = cardboard;

        try
        {
            string imgId = cardboardInSlot.GetComponent<CardboardScript>().GetCurrentItemID_SAVE();
            imgBanner.GetComponent<ImgBannerScript>().SetImage(imgId);
        }
        catch { }
    }

    public bool IsSlotEmpty()
    {
        if (cardboardInSlot == null)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Needs a stored box.
    /// </summary>
    public string GetTypeOfCardboardInSlot()
    {
        return cardboardInSlot.GetComponent<CardboardScript>().GetCurrentItemID_SAVE();
    }
}
