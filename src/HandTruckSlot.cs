/*
 * Holds at most one box tagged ItemsBox on a hand truck: interacting puts the player's held box
 * into the slot or takes it back, moving it between slot and hands and out of or into
 * CustomerAiManager's CardboardOwned list, while Update eases the box onto the slot each frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class HandTruckSlot : MonoBehaviour
{
    public GameObject cardboardInSlot;

    // Update is called once per frame
    private void Update()
    {
        if (cardboardInSlot != null)
        {
            // Vector3 inequality uses Unity's approximate comparison, so easing stops once the box
            // is within a tiny distance; each frame it moves part of the way, with t = 10 ×
            // deltaTime, which is 0.2 at 50 fps.
            if (cardboardInSlot.transform.position != transform.position)
            {
                cardboardInSlot.transform.position = Vector3.Slerp(cardboardInSlot.transform.position, transform.position, 10 * Time.deltaTime);
                cardboardInSlot.transform.rotation = Quaternion.Slerp(cardboardInSlot.transform.rotation, transform.rotation, 10 * Time.deltaTime);
            }
        }
    }

    public void InteractWithHandTruckSlot()
    {
        if (PlayerBody.instance.HandsFull())
        {
            PutCardboardInHandTruck();
        }
        else
        {
            GetCardboardFromHandTruck();
        }
    }

    private void PutCardboardInHandTruck()
    {
        // Occupancy is judged by child count here but by cardboardInSlot in IsHandTruckSlotEmpty,
        // so both must change together.
        if (transform.childCount != 0)
        {
            return;
        }

        if (PlayerBody.instance.HandsFull() && PlayerBody.instance.theObjectInHands.CompareTag("ItemsBox"))
        {
            cardboardInSlot = PlayerBody.instance.theObjectInHands;
            cardboardInSlot.transform.parent = transform;
            PlayerBody.instance.HandsEmptying();
            CustomerAiManager.instance.CardboardOwned.Remove(cardboardInSlot);
        }
    }
    private void GetCardboardFromHandTruck()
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

    public bool IsHandTruckSlotEmpty()
    {
        if (cardboardInSlot == null)
        {
            return true;
        }
        return false;
    }

    public void PutCardboardInThisSlot_SAVE(GameObject cardboard)
    {
        // Places the box at once with no easing, making its body kinematic and gravity-free and
        // its collider off, so physics cannot push it out of the slot.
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
    }

}
