/*
 * Settles a checkout one item at a time. Each removed item grants XP, adds its price to a running
 * total and leaves the current customer's list. Once that list is empty, the total is paid out,
 * the customer is released and the bag area is cleared.
 */
using UnityEngine;

public class AccountingItemsOnTableScript : MonoBehaviour
{
    public Transform CurrentCustomer;
    float CustomerAccountingResult;


    public void RemoveOneItem(GameObject item, bool sound)
    {
        LevelManagerScript.instance.IncreaseXP(1);

        try
        {
            SteamAchievements.instance.CountSellItems();
        }
        catch (System.Exception e)
        {
            Debug.Log("Ops! Error in item sell count! " + e);
        }

        // Example: two items priced 2.5 and 4 make this total 6.5 after the second call, and that
        // is the amount paid below.
        CustomerAccountingResult += PrefabScriptManager.instance.GetItemPrice(item.name);
        CurrentCustomer.GetComponent<CustomerScript>().TheItemsCustomerNeedBuyIt.Remove(item);
        Destroy(item);
        if (CurrentCustomer.GetComponent<CustomerScript>().TheItemsCustomerNeedBuyIt.Count == 0)
        {
            MoneyManager.instance.AddMoney(CustomerAccountingResult, sound);
            CurrentCustomer.GetComponent<CustomerScript>().customerWaitingAccounting = false;
            CurrentCustomer = null;
            CustomerAccountingResult = 0;
            foreach (Transform child in CasherScript.instance.bagPlace)
            {
                Destroy(child.gameObject);
            }
        }
    }
}
