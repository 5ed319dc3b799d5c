/*
 * Shows the shopping cart held in ShoppingScript.listOfItemInCard and checks it out. Opening the
 * panel recomputes the total and rebuilds one row per id. OnPressDone charges the summed price; on
 * success it hands the list to DeliveryCarManager, empties it and resets the view. Shelves,
 * storage shelves and vending machines are priced through GetObjectPrice, and everything else
 * through GetCardboardPrice.
 */
using TMPro;
using UnityEngine;

public class CartScript : MonoBehaviour
{
    [Header("-------------------")]
    public GameObject itemsInCard;
    [Header("Item Prefab")]
    public GameObject itemPrefab;
    [Header("Empty Cart")]
    public GameObject emptyCartObject;
    public static CartScript instance;
    public TMP_Text totalPrice;

    /// <summary>
    /// The singleton is set in Start, so CartScript.instance is only available after this object's
    /// Start has run.
    /// </summary>
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    public void DisplayItem()
    {
        // The notice follows the cart list, not the old rows, which are only destroyed at the end of
        // the frame; the loop below hides it again whenever items exist.
        if (ShoppingScript.listOfItemInCard.Count > 0)
        {
            emptyCartObject.SetActive(false);
        }
        else
        {
            emptyCartObject.SetActive(true);
        }

        // Old rows are destroyed, and every call rebuilds the rows from scratch.
        foreach (Transform child in itemsInCard.transform)
        {
            Destroy(child.gameObject);
        }
        foreach (string id in ShoppingScript.listOfItemInCard)
        {
            // A failing id is logged and skipped, so the remaining rows are still built.
            try
            {
                if (emptyCartObject != null)
                {
                    emptyCartObject.SetActive(false);
                }

                GameObject makeItem = Instantiate(itemPrefab, itemsInCard.transform);
                makeItem.transform.GetComponent<CartUIItemPrefab>().id = id;
                makeItem.transform.GetComponent<CartUIItemPrefab>().itemImage.sprite = ImageScriptManager.instance.GetItemImage(id);
                makeItem.transform.GetComponent<CartUIItemPrefab>().itemName.text = PrefabScriptManager.instance.GetItemName(id);
                // Same prefix rule as TotalPrice and OnPressDone; an id without "-" is compared
                // whole.
                if (id.Split("-")[0] == "Shelf" || id.Split("-")[0] == "StorageShelf" || id.Split("-")[0] == "VendingMachine")
                {
                    makeItem.transform.GetComponent<CartUIItemPrefab>().itemPrice.text = PrefabScriptManager.instance.GetObjectPrice(id).ToString();
                }
                else
                {
                    makeItem.transform.GetComponent<CartUIItemPrefab>().itemPrice.text = PrefabScriptManager.instance.GetCardboardPrice(id).ToString();
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError(e);
            }
        }
    }

    void OnEnable()
    {
        TotalPrice();
        DisplayItem();
    }

    public void TotalPrice()
    {
        float total = 0f;
        foreach (string id in ShoppingScript.listOfItemInCard)
        {
            // Example: "Shelf-1" at 30 plus a cardboard id at 12.24 shows "42.2" after one-decimal
            // formatting.
            if (id.Split("-")[0] == "Shelf" || id.Split("-")[0] == "StorageShelf" || id.Split("-")[0] == "VendingMachine")
            {
                total += PrefabScriptManager.instance.GetObjectPrice(id);
            }
            else
            {
                total += PrefabScriptManager.instance.GetCardboardPrice(id);
            }
        }
        totalPrice.text = string.Format("{0:0.0}", total);
    }

    public void OnPressDone()
    {
        // An empty cart only shows the empty notice and charges nothing.
        if (ShoppingScript.listOfItemInCard.Count == 0)
        {
            if (emptyCartObject != null)
            {
                emptyCartObject.SetActive(true);
            }
            return;
        }

        // The cost is summed again here rather than read from the displayed text.
        float costOfAll = 0;
        foreach (string id in ShoppingScript.listOfItemInCard)
        {
            if (id.Split("-")[0] == "Shelf" || id.Split("-")[0] == "StorageShelf" || id.Split("-")[0] == "VendingMachine")
            {
                costOfAll += PrefabScriptManager.instance.GetObjectPrice(id);
            }
            else
            {
                costOfAll += PrefabScriptManager.instance.GetCardboardPrice(id);
            }
        }

        // If SubMoney fails, the cart is left as it is.
        if (MoneyManager.instance.SubMoney(costOfAll, true))
        {
            // The request starts before the list is cleared, and DisplayItem then builds an empty
            // view.
            DeliveryCarManager.instance.StartTheDeliveryRequest(ShoppingScript.listOfItemInCard);
            ShoppingScript.listOfItemInCard.Clear();
            DisplayItem();

            totalPrice.text = "0.0";
            if (emptyCartObject != null)
            {
                emptyCartObject.SetActive(true);
            }

            try
            {
                if (TutorialManager.instance != null)
                {
                    // Tutorial step 2 moves on to step 3 after a successful order.
                    if (TutorialManager.instance.indexTutorialToCheck == 2)
                    {
                        TutorialManager.instance.FillTutorial("Wait seconds for the goods delivery vehicle to arrive");
                        TutorialManager.instance.indexTutorialToCheck = 3;
                    }
                }
            }
            catch
            {

            }
        }
    }
}
