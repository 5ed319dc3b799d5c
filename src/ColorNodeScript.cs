/*
 * A colour swatch that, when pressed, copies its image colour onto the store name text or the
 * primary or secondary banner material, chosen by its type string; any other type does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ColorNodeScript : MonoBehaviour
{
    public Image img;
    public int index;

    public string type;

    public void OnPress()
    {
        if(type == "StoreName")
        {
            CandyStoreManager.instance.storeName.color = img.color;
        }

        else if (type == "Primary")
        {           
            CandyStoreManager.instance.primaryMat.color = img.color;
        }

        else if (type == "Secondary")
        {
            CandyStoreManager.instance.secodaryMat.color = img.color;
        }
       
    }
}
