/*
 * Each frame this casts a ray from the player camera and, while it hits an object on the chosen
 * layers, shows half that object's price. Holding E while HandsFull returns true and the held
 * object is tagged "ToSellObjects" fills a progress bar. When the bar is full, the aimed-at object
 * is sold: money is added and the object is destroyed. SetPriceInText refreshes currentPrice every
 * frame before SellItem reads it. Missing the ray resets the bar and hides the progress UI.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class PhoneScript : MonoBehaviour
{
    [Header("Phone Elemants")]
    [SerializeField] private TMP_Text priceText;

    [Header("Layers Can Sell It")]
    [SerializeField] private LayerMask layers;

    private Vector3 start;
    private Vector3 direction;
    private RaycastHit hit;
    private bool isHold = false;
    private float progressBar = 0;
    private float currentPrice = 0;

    // Update is called once per frame
    void Update()
    {
        start = PlayerBody.instance.GetPlayerCamera().transform.position;
        direction = PlayerBody.instance.GetPlayerCamera().transform.forward;
        if (Physics.Raycast(start, direction, out hit, PlayerBody.instance.GetRaycastDistance(), (int)layers))
        {
            if (hit.transform != null)
            {
                SetPriceInText(hit.transform.gameObject.name);
                // Holding starts only on the frame E goes down, so a key already held while
                // turning toward the object does not start a sale.
                if (Input.GetKeyDown(KeyCode.E) && PlayerBody.instance.HandsFull() && PlayerBody.instance.theObjectInHands.tag == "ToSellObjects")
                {
                    isHold = true;
                    PlayerUI.instance.LoadForSellObject.SetActive(true);
                }

                // Releasing E drops all partial progress rather than pausing it.
                if (Input.GetKeyUp(KeyCode.E))
                {
                    isHold = false;
                    progressBar = 0f;
                    PlayerUI.instance.LoadForSellObjectImage.fillAmount = progressBar;
                    PlayerUI.instance.LoadForSellObject.SetActive(false);
                }

                // isHold stays set across frames until E is released or the ray misses, even if
                // the hands empty meanwhile.
                if (isHold)
                {
                    SellItem(hit.transform.gameObject);
                }
                else
                {
                    progressBar = 0f;
                }
            }

        }
        else
        {
            isHold = false;

            priceText.text = "0.0";
            progressBar = 0f;
            PlayerUI.instance.LoadForSellObjectImage.fillAmount = progressBar;
            PlayerUI.instance.LoadForSellObject.SetActive(false);
        }
    }

    private void SetPriceInText(string name)
    {
        try
        {
            // The sell price is half the prefab price, for example 30 becomes 15; a failed lookup
            // shows zero instead.
            currentPrice = PrefabScriptManager.instance.GetObjectPrice(name) / 2f;

            priceText.text = currentPrice.ToString();
        }
        catch(System.Exception exception)
        {
            priceText.text = "0.0";
            progressBar = 0f;
            currentPrice = 0;
            PlayerUI.instance.LoadForSellObjectImage.fillAmount = progressBar;
            Debug.LogError(exception);
        }
    }

    private void SellItem(GameObject objectWillSell)
    {
        if (progressBar < 1)
        {
            // Adding half the frame time fills the bar in about two seconds, roughly 120 frames at
            // 60 fps.
            progressBar = progressBar + (Time.deltaTime / 2);
        }

        PlayerUI.instance.LoadForSellObjectImage.fillAmount = progressBar;

        if (progressBar >= 1)
        {

        try
            {
            // A shelf that still holds items aborts the sale and zeroes the bar, but isHold stays
            // true, so holding E starts the fill again.
            if (objectWillSell.transform.GetComponent<ShelfScript>() != null && !objectWillSell.transform.GetComponent<ShelfScript>().IsTheShelfEmpty())
            {
                ToastManager.instance.RunToast("Shelves must be emptied before selling");
                progressBar = 0f;
                return;
            }
            if (objectWillSell.transform.GetComponent<StorageShelfScript>() != null && !objectWillSell.transform.GetComponent<StorageShelfScript>().IsShelfEmpty())
            {
                ToastManager.instance.RunToast("Shelves must be emptied before selling");
                progressBar = 0f;
                return;
            }

            // The object is removed from every owned list before the refresh and destroy, so the
            // refresh sees the lists without it.
            CustomerAiManager.instance.ShelvesOwned.Remove(objectWillSell);
            CustomerAiManager.instance.StorageShelvesOwned.Remove(objectWillSell);
            CustomerAiManager.instance.VendingOwned.Remove(objectWillSell);
            CustomerAiManager.instance.RefreshShelfPointArray();
            MoneyManager.instance.AddMoney(currentPrice, true);
            Destroy(objectWillSell);
        }catch(System.Exception exception)
            {
                Debug.LogError(exception);
            }

            // These resets run even if the sale threw, and isHold stays true, so holding E begins
            // a new fill.
            progressBar = 0f;
            currentPrice = 0;
            PlayerUI.instance.LoadForSellObject.SetActive(false);
        }

        
    }

    /// <summary>
    /// Disabling clears only the shown price, not the bar or hold state.
    /// </summary>
    private void OnDisable()
    {
        priceText.text = "0.0";
        currentPrice = 0;
        
    }
}
