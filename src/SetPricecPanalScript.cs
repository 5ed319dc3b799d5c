/*
 * A price panel that sits under a ShelfSlot and edits the price of the item in that slot, keyed as
 * "type-id". On enable it sets the icon, a slider range of 0.386x to 1.5x the original price, and
 * the current price and profit. Slider changes update only the pending price, tempPrice. On
 * disable the rounded tempPrice is saved and every occupied slot on the owned shelves refreshes
 * its banner.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class SetPricecPanalScript : MonoBehaviour
{
    public Slider canvasPriceSlider;
    public TMP_Text canvasPriceText;
    public Image icon;
    public TMP_Text profitNumber;

    private float tempPrice;


    public void ChangeSliderPrice()
    {
        // The key is the slot's type and ID joined by '-', the same form used in OnEnable and
        // OnDisable.
        string itemName = transform.parent.GetComponent<ShelfSlot>().GetCurrentType() + "-" + transform.parent.GetComponent<ShelfSlot>().GetCurrentID();
        tempPrice = canvasPriceSlider.value;
        // The price is rounded to two decimals for display; the unrounded value stays in
        // tempPrice.
        canvasPriceText.text = ((float)System.Math.Round(tempPrice, 2)).ToString();


        //Profit Calc (Price - (cardboardPrice / numberOfItems))
        float cost = PrefabScriptManager.instance.GetCardboardPrice(itemName) / PrefabScriptManager.instance.GetItemCountInCardboard(itemName);
        // Profit is price minus cost per item. E.g. a cardboard price of 12 with 6 items gives a
        // cost of 2, so a price of 3.5 shows "1.5".
        cost = tempPrice - cost;
        profitNumber.text = string.Format("{0:0.0}", cost);

        //Tutorial/Check
        try
        {
            if (TutorialManager.instance != null)
            {
                // Tutorial step 6 advances to 7, which OpenCloseStoreBanner.OpenStore checks.
                if (TutorialManager.instance.indexTutorialToCheck == 6)
                {
                    TutorialManager.instance.FillTutorial("Open the store using the opening and closing panel");
                    TutorialManager.instance.indexTutorialToCheck = 7;
                }
            }
        }
        catch { }

    }

    private void Update()
    {
        // Escape hides the panel without the CloseCanvas call that re-enables player movement;
        // either way OnDisable saves the price.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            transform.gameObject.SetActive(false);
        }
    }
    public void CloseCanvas()
    {
        PlayerBody.instance.DisableEnablePlayerMovement(true);
        transform.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        try
        {
            string itemName = transform.parent.GetComponent<ShelfSlot>().GetCurrentType() + "-" + transform.parent.GetComponent<ShelfSlot>().GetCurrentID();

            //Set Image
            icon.sprite = ImageScriptManager.instance.GetItemImage(itemName);

            //Set Min & Max
            float min = PrefabScriptManager.instance.GetOriginalItemPrice(itemName) * 0.386f;
            // E.g. an original price of 10 gives a slider range of 3.86 to 15.
            float max = PrefabScriptManager.instance.GetOriginalItemPrice(itemName) * 1.5f;
            canvasPriceSlider.minValue = min;
            canvasPriceSlider.maxValue = max;

            //Set Value (Price)
            canvasPriceSlider.value = PrefabScriptManager.instance.GetItemPrice(itemName);
            canvasPriceText.text = System.Math.Round(PrefabScriptManager.instance.GetItemPrice(itemName), 2).ToString();
            // Starting tempPrice at the stored price means closing without moving the slider
            // re-saves the same value.
            tempPrice = PrefabScriptManager.instance.GetItemPrice(itemName);


            //Profit Calc (Price - (cardboardPrice / numberOfItems))
            float cost = PrefabScriptManager.instance.GetCardboardPrice(itemName) / PrefabScriptManager.instance.GetItemCountInCardboard(itemName);
            cost = PrefabScriptManager.instance.GetItemPrice(itemName) - cost;
            profitNumber.text = string.Format("{0:0.0}", cost);
        }
        catch(System.Exception e)
        {
            Debug.LogError(e);
        }
        
    }

    /// <summary>
    /// Saves the pending price when the panel is hidden by Escape, CloseCanvas or any other
    /// deactivation.
    /// </summary>
    private void OnDisable()
    {
        try
        {
            string itemName = transform.parent.GetComponent<ShelfSlot>().GetCurrentType() + "-" + transform.parent.GetComponent<ShelfSlot>().GetCurrentID();

            //Last Value
            if (tempPrice != 0)
            {
                // A tempPrice of 0 writes nothing. Other values are rounded to two decimals, e.g.
                // 3.456 is saved as 3.46.
                PrefabScriptManager.instance.SetItemPrice(itemName, (float)System.Math.Round(tempPrice, 2));
            }
            

            // Every non-empty slot on every owned shelf refreshes its banner, not only the parent
            // slot.
            foreach(GameObject shelf in CustomerAiManager.instance.ShelvesOwned)
            {
                foreach(GameObject slot in shelf.GetComponent<ShelfScript>().slots)
                {
                    if (!slot.GetComponent<ShelfSlot>().IsSlotEmpty())
                    {
                        slot.GetComponent<ShelfSlot>().RefreshSlotBanner();
                    }
                }
            }
        }catch(System.Exception e)
        {
            Debug.LogError(e);
        }
        
        
    }
}
