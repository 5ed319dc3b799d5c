/*
 * Holds the player's references and the one object in hand, reached by other scripts through the
 * static instance; a second copy destroys itself in Awake. Other code reads the camera, hand
 * anchors and pick-up ray length here, and sets or clears theObjectInHands. HandsFull reports
 * whether theObjectInHands is set. DisableEnablePlayerMovement switches movement, hands and
 * decoration moving together with the rigidbody and cursor.
 */
using UnityEngine;

public class PlayerBody : MonoBehaviour
{
    public static PlayerBody instance;

    [Header("Player")]
    public GameObject player;


    [Header("Player Head (Camera)")]
    public GameObject playerCamera;

    [Header("Player Hands")]
    [SerializeField] private Transform playerCenterHandsTransform;
    [SerializeField] private Transform playerRightHandsTransform;
    [SerializeField] private Transform playerHandTruckTransform;



    [Header("Don't Fill This")]
    public GameObject theObjectInHands;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public bool HandsFull()
    {
        if (theObjectInHands == null)
        {
            return false;
        }
        return true;
    }
    public void HandsEmptying()
    {
        theObjectInHands = null;
    }

    public Transform CenterHandsTransform()
    {
        return playerCenterHandsTransform;
    }

    public Transform RightHandsTransform()
    {
        return playerRightHandsTransform;
    }

    public Transform HandTruckTransform()
    {
        return playerHandTruckTransform;
    }

    public GameObject GetPlayerCamera()
    {
        return playerCamera;
    }

    /// <summary>
    /// Ray length MoveDecorations uses when looking for a decoration to pick up.
    /// </summary>
    float distance = 3.1f;
    public float GetRaycastDistance()
    {
        return distance;
    }

    public void SetItemInHands(GameObject item)
    {
        theObjectInHands = item;
    }

    public Transform GetPlayerTransform()
    {
        return transform;
    }

    /// <summary>
    /// With enable false, the body is made kinematic without gravity and the cursor is unlocked and
    /// shown. isHolding is cleared before the script is disabled, so an E key still held down does
    /// not resume a pick-up after re-enabling.
    /// </summary>
    public void DisableEnablePlayerMovement(bool enable)
    {
        transform.GetComponent<PlayerMovement>().enabled = enable;
        transform.GetComponent<PlayerHandsController>().enabled = enable;
        transform.GetComponent<MoveDecorations>().isHolding = false;
        transform.GetComponent<MoveDecorations>().enabled = enable;
        transform.GetComponent<Rigidbody>().isKinematic = !enable;
        transform.GetComponent<Rigidbody>().useGravity = enable;
        Cursor.visible = !enable;
        Cursor.lockState = enable ? CursorLockMode.Locked : CursorLockMode.None;
    }

    public void DropAnyItemsFromPlayerHands()
    {
        transform.GetComponent<TakeThrowItems>().DoThrowFromHands();
    }

    /// <summary>
    /// Any error is caught, such as a missing PlayerMovement, so settings code can call this
    /// whatever the player's state.
    /// </summary>
    public void SetSens(float value)
    {
        try
        {
            transform.GetComponent<PlayerMovement>().SetSens(value);
        }
        catch { }
    }
}
