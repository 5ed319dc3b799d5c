/*
 * One cart row. Removing it drops its id from the shared cart list, then updates either the total
 * or the empty notice.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CartUIItemPrefab : MonoBehaviour
{
    public Image itemImage;
    public TMP_Text itemName, itemPrice;

    [Header("Don't Fill This")]
    public string id;

    public void RemoveItem()
    {
        // List.Remove drops only the first matching id, so with duplicates each row removes one
        // entry.
        ShoppingScript.listOfItemInCard.Remove(this.id);
        Destroy(gameObject);
        if (ShoppingScript.listOfItemInCard.Count == 0)
        {
            if (CartScript.instance.emptyCartObject != null)
            {
                CartScript.instance.totalPrice.text = "0.0";
                CartScript.instance.emptyCartObject.SetActive(true);
            }
        }
        else
        {
            CartScript.instance.TotalPrice();
        }
    }
}
