/*
 * Panel for one vending machine. TurnOnUI freezes player movement and interaction, shows the panel
 * and stores the machine. Its buttons pass refill and collect to that machine's VendingScript and
 * then redraw. CloseUI restores player control.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class VendingUIScript : MonoBehaviour
{
    public Image VenImg;
    public TMP_Text emptyPer;
    public TMP_Text emptyPerFillPrice;
    public TMP_Text moneyIn;
    public GameObject theVending;
    public void TurnOnUI(GameObject theVend)
    {
        PlayerBody.instance.DisableEnablePlayerMovement(false);
        PlayerBody.instance.transform.GetComponent<PlayerInteractManager>().enabled = false;
        PlayerUI.instance.vendingUI.SetActive(true);
        // Must be set before RefreshUI, which reads the machine through it.
        theVending = theVend;
        VenImg.sprite = ImageScriptManager.instance.GetItemImage(theVending.name);
        RefreshUI();
    }

    public void RefreshUI()
    {
        // For example, 51 of 102 items gives 0.5, shown as 50.0%.
        float emptyPerPrc = (float)theVending.GetComponent<VendingScript>().currentItemsCountInVending / (float)theVending.GetComponent<VendingScript>().maxItemsCountInVending;
        emptyPerPrc *= 100;
        emptyPer.text = $"{emptyPerPrc:0.0}" + "%";

        // The price is cut to an int here, while RefillVending charges the uncut price. For
        // example, 50% stocked at 200.7 shows 0.5 × 200 = 100.0.
        emptyPerFillPrice.text = $"{((100 - emptyPerPrc) / 100) * ((int)PrefabScriptManager.instance.GetRefillPrice(theVending.name)):0.0}";
        moneyIn.text = $"{theVending.GetComponent<VendingScript>().vMoney:0.0}";
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Only hides the panel; unlike CloseUI, it does not re-enable movement or
            // PlayerInteractManager.
            transform.gameObject.SetActive(false);
        }
    }
    public void RefillItems()
    {
        theVending.GetComponent<VendingScript>().RefillVending();
        RefreshUI();
    }
    public void CollectMoney()
    {
        theVending.GetComponent<VendingScript>().CollectMoney();
        RefreshUI();

    }
    public void CloseUI()
    {
        PlayerBody.instance.DisableEnablePlayerMovement(true);
        PlayerBody.instance.transform.GetComponent<PlayerInteractManager>().enabled = true;
        PlayerUI.instance.vendingUI.SetActive(false);
    }
}
