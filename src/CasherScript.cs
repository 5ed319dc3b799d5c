/*
 * Runs a checkout queue. A CasherPoint sits on each queue spot and records the customer standing
 * there. CasherScript keeps one shared instance, an ordered list of those spots with index 0 as
 * the front, and an overflow list of customers with no spot yet. GetPointToWaitOnCash finds the
 * first empty spot in list order, and FillTheFreePointWaitPosition hands it to the head of the
 * overflow list. RefreshQueue shifts occupied spots one place toward the front.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class CasherPoint : MonoBehaviour
{
    public GameObject customer;
    public void SetCustomer(GameObject currentCustomer)
    {
        customer = currentCustomer;
    }

    public void RemoveCustomer()
    {
        customer = null;
    }
}

public class CasherScript : MonoBehaviour
{
    public static CasherScript instance;
    public List<Transform> CasherPoint;
    [Header("Array Of Customer Wait Casher")]
    public List<GameObject> waitCahser;
    [Header("Array Of Item Point On Table")]
    public Transform itemPointOnTable;
    [Header("Bag Place")]
    public Transform bagPlace;
    [Header("Phone Place")]
    public Transform phonePlace;
    /// <summary>
    /// The first instance becomes the shared one, and any later copy destroys its own GameObject.
    /// </summary>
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
    public Transform GetPointToWaitOnCash()
    {
        foreach (Transform point in CasherPoint)
        {
            if(point.GetComponent<CasherPoint>().customer == null)
            {
                return point;
            }
        }
        return null;
    }

    public void RefreshQueue()
    {
        // Running in ascending order lets each spot freed in this pass take the next customer. For
        // example, with spot 0 empty, A at 1 and B at 2: i=1 moves A to 0 and clears 1, then i=2
        // moves B to 1. The loop does not check whether spot i-1 is already occupied.
        for(int i = 1; i < CasherPoint.Count; i++)
        {
            if(CasherPoint[i].GetComponent<CasherPoint>().customer != null)
            {
                GameObject currentCustomer = CasherPoint[i].GetComponent<CasherPoint>().customer;
                currentCustomer.GetComponent<CustomerScript>().GoToSpecificPoint(CasherPoint[i-1]);
                CasherPoint[i-1].GetComponent<CasherPoint>().SetCustomer(currentCustomer);
                currentCustomer.transform.GetComponent<CustomerScript>().cashPoint = CasherPoint[i-1];
                CasherPoint[i].GetComponent<CasherPoint>().RemoveCustomer();
            }
        }
    }

    public void FillTheFreePointWaitPosition()
    {
        // The first free spot is taken before the overflow list is checked, and nothing changes
        // unless both a waiting customer and a free spot exist.
        Transform freepoint = GetPointToWaitOnCash();
        if (waitCahser.Count != 0 && freepoint != null)
        {
            GameObject currentCustomer = waitCahser[0];
            waitCahser.RemoveAt(0);
            currentCustomer.transform.GetComponent<CustomerScript>().cashPoint = freepoint;
            freepoint.GetComponent<CasherPoint>().SetCustomer(currentCustomer);
        }
    }

    public bool IsThereCustomerOnFirstPoint()
    {
        // Needs at least one entry in CasherPoint, or indexing 0 throws.
        if(CasherPoint[0].GetComponent<CasherPoint>().customer == null)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

}
