/*
 * Previews this button's colour on every wall and records it as the floor-and-wall panel's pending
 * wall colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorBtnChanger : MonoBehaviour
{
    public Image img;

    public void ChnageColor()
    {
        foreach (GameObject item in CandyStoreManager.instance.walls)
        {
            item.GetComponent<Renderer>().material.color = img.color;
        }

        // Stored as eight RGBA hex digits without a leading '#', so white gives FFFFFFFF.
        CustomizeManager.instance.ChangeFloorWalls.GetComponentInChildren<ChangeStoreFloorWallMaterials>().TempColorWalls = ColorUtility.ToHtmlStringRGBA(img.color);
    }
}
