/*
 * One floor-material button: SetUp gives it its index, preview sprite and material. ChangeMaterial
 * previews that material on the store floors and records the index as the panel's pending floor
 * choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaterialBtnChanger : MonoBehaviour
{
    [Header("Button Components")]
    public int index;
    public Image img;
    public Material material;

    public void SetUp(int index, Sprite sprite, Material material)
    {
        this.index = index;
        img.sprite = sprite;
        this.material = material;
    }

    public void ChangeMaterial(int x)
    {
        Debug.Log("Hi -----");

        try
        {
            // Only 0 applies the material to the floors; any other value still records the index.
            if (x == 0)
            {
                foreach (GameObject item in CandyStoreManager.instance.floors)
                {
                    item.GetComponent<Renderer>().material = material;
                }
            }

            CustomizeManager.instance.ChangeFloorWalls.GetComponentInChildren<ChangeStoreFloorWallMaterials>().TempIndexOfMaterialFloor = index;
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message);
        }
    }
}
