/*
 * Forwards calls to the VendingScript on myVending: GetItem returns the dispensed item, or null
 * after logging any exception, and IsVendingAnyFull reports whether stock remains.
 */
using UnityEngine;

public class VendingPointScript : MonoBehaviour
{
    public GameObject myVending;

    public GameObject GetItem()
    {
        try
        {
            return myVending.GetComponent<VendingScript>().GetItem();
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
            return null;
        }
    }

    public bool IsVendingAnyFull()
    {
        return !myVending.GetComponent<VendingScript>().IsVendingEmpty();
    }
}
