/*
 * Fills two grids with colour buttons for the store's primary and secondary banner materials, and
 * charges in-game money to keep or reset the result. Each button is a ColorNodeScript that writes
 * its colour straight onto the shared material when pressed. OriginalPrimeColor and
 * OriginalSecondaryColor hold the material colours as RGBA hex, captured when the panel opens and
 * again after a successful paid apply or reset.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChangeBannersColor : MonoBehaviour
{
    public GameObject colorNode;
    public GameObject primaryColorGrid;
    public GameObject secondaryColorGrid;

    public List<Color> colors = new List<Color>();

    public string OriginalPrimeColor;
    public string OriginalSecondaryColor;

    /// <summary>
    /// Charges 50 through SubMoney; if that returns false nothing changes. On success the materials
    /// go back to the defaults and the snapshots record them.
    /// </summary>
    public void ResetColors()
    {
        if (MoneyManager.instance.SubMoney(50, true))
        {
            try
            {
                CandyStoreManager.instance.ResetColors();
                OriginalPrimeColor = ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.primaryMat.color);
                OriginalSecondaryColor = ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.secodaryMat.color);
            }
            catch { }
        }     
    }
    /// <summary>
    /// Snapshots the current colours on every enable. The grids are built only on the first enable,
    /// because afterwards the primary grid already has children.
    /// </summary>
    private void OnEnable()
    {
        //Get Original Color
        try
        {
            OriginalPrimeColor = ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.primaryMat.color);
            OriginalSecondaryColor = ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.secodaryMat.color);
        }
        catch { }

        //Fix Adding Child Buttom
        if (primaryColorGrid.transform.childCount > 0) { return; }

        // Add Colors To Primary
        int index = 0;
        foreach (Color c in colors)
        {
            // Each node gets type "Primary" and its list position; colors[index] is the same value
            // as c.
            GameObject colornode = Instantiate(colorNode, primaryColorGrid.transform);
            colornode.transform.GetComponent<ColorNodeScript>().type = "Primary";
            colornode.transform.GetComponent<ColorNodeScript>().index = index;
            colornode.transform.GetComponent<ColorNodeScript>().img.color = colors[index];
            index++;
        }

        //Add Colors To Secondary
        index = 0;
        // The secondary grid is built from the same list, with index restarting at 0.
        foreach (Color c in colors)
        {
            GameObject colornode = Instantiate(colorNode, secondaryColorGrid.transform);
            colornode.transform.GetComponent<ColorNodeScript>().type = "Secondary";
            colornode.transform.GetComponent<ColorNodeScript>().index = index;
            colornode.transform.GetComponent<ColorNodeScript>().img.color = colors[index];
            index++;
        }
    }

    /// <summary>
    /// Presses have already changed the materials; paying 250 only records them as the new
    /// snapshot. A failed payment leaves the snapshot unchanged.
    /// </summary>
    public void ApplayChanges()
    {
        if(MoneyManager.instance.SubMoney(250, true))
        {
            try
            {
                OriginalPrimeColor = ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.primaryMat.color);
                OriginalSecondaryColor = ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.secodaryMat.color);
            }
            catch { }
        }
    }

    
}
