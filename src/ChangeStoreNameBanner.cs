/*
 * Lets the player edit the store name text, font size and colour on the CandyStoreManager's
 * storeName label. The edits apply at once, and a paid apply records them as the new Original
 * values. The colour buttons are ColorNodeScript nodes of type "StoreName", built once into
 * colorsGrid.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ChangeStoreNameBanner : MonoBehaviour
{
    [Header("Ui Elemants")]
    public TMP_InputField nameInput;
    public Slider fontSizeSlider;
    public GameObject colorsGrid;


    public List<Color> colors = new List<Color>();

    [Header("Color Prefab Object")]
    public GameObject colorNode;

    public string OriginalName;
    public float OriginalFontSize;
    public string OriginalNameColor;




    /// <summary>
    /// Snapshots name, size and RGBA hex colour each time the panel opens. Unlike the slider step,
    /// these reads are not wrapped in try.
    /// </summary>
    private void OnEnable()
    {
        //Get Original Value

        OriginalName = CandyStoreManager.instance.storeName.text;
        OriginalFontSize = CandyStoreManager.instance.storeName.fontSize;
        OriginalNameColor = ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.storeName.color);


        try
        {
            fontSizeSlider.value = CandyStoreManager.instance.storeName.fontSize;
        }
        catch {}

        //Fix Adding Child Buttom
        if (colorsGrid.transform.childCount > 0) { return; }

        // The colour grid is filled only on the first enable; afterwards it already has children.
        int index = 0;
        foreach (Color c in colors)
        {
            GameObject colornode = Instantiate(colorNode, colorsGrid.transform);
            // The type "StoreName" routes presses to the label colour instead of a banner
            // material.
            colornode.transform.GetComponent<ColorNodeScript>().type = "StoreName";
            colornode.transform.GetComponent<ColorNodeScript>().index = index;
            colornode.transform.GetComponent<ColorNodeScript>().img.color = colors[index];
            index++;
        }
    }

    /// <summary>
    /// Applies the typed name immediately, without charging.
    /// </summary>
    public void SetName()
    {
        CandyStoreManager.instance.storeName.text = nameInput.text;
    }

    public void FontSize(float value)
    {
        CandyStoreManager.instance.storeName.fontSize = value;
    }

    /// <summary>
    /// Paying 150 records the current name, colour and size as the new Original values; a failed
    /// payment leaves them unchanged.
    /// </summary>
    public void ApplyChanges()
    {
        if (MoneyManager.instance.SubMoney(150, true))
        {
            OriginalName = CandyStoreManager.instance.storeName.text;
            OriginalNameColor = ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.storeName.color);
            OriginalFontSize = CandyStoreManager.instance.storeName.fontSize;
        }
    }
}
