/*
 * Builds the floor-material and wall-colour picker buttons whenever the panel is enabled, and
 * holds the pending choice those buttons write into TempIndexOfMaterialFloor and TempColorWalls.
 * ApplyChanges copies the pending choice into CandyStoreManager's saved fields. OnDisable
 * reapplies the saved fields, so a preview that was never paid for is undone when the panel
 * closes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChangeStoreFloorWallMaterials : MonoBehaviour
{
    [Header("Imgs")]
    public List<Sprite> Imgs;
    [Header("Materials")]
    public List<Material> Materials;
    [Header("Changer Button Prefab")]
    public GameObject BtnPrefab;

    [Header("Wall Colors")]
    public List<Color> colors;
    [Header("Wall Color Changer Prefab")]
    public GameObject BtnColorPrefab;

    public Transform floorMaterialsScroll;
    public Transform wallColorsScroll;

    public int TempIndexOfMaterialFloor = 0;
    public string TempColorWalls = "#FFFFFFFF";

    private void OnEnable()
    {
        try
        {
            // Starts the pending choice from the saved one; if CandyStoreManager is missing, the
            // exception is swallowed and the field defaults stay.
            TempIndexOfMaterialFloor = CandyStoreManager.instance.floorMatIndexSAVE;
            TempColorWalls = CandyStoreManager.instance.wallColSAVE;
        }
        catch { }

        foreach (Transform child in floorMaterialsScroll)
        {
            // Destroy is deferred to the end of the frame, so the old buttons sit beside the new
            // ones until then.
            Destroy(child.gameObject);
        }

        foreach (Transform child in wallColorsScroll)
        {
            Destroy(child.gameObject);
        }

        for (int i = 0; i < Materials.Count; i++)
        {
            try
            {
                MaterialBtnChanger change = Instantiate(BtnPrefab, floorMaterialsScroll)
                    .GetComponent<MaterialBtnChanger>();
                // Imgs is indexed by the same i, so it needs at least as many entries as
                // Materials; a shorter list throws after the button exists, leaving it without its
                // image or material, and the error is logged.
                change.SetUp(i, Imgs[i], Materials[i]);
            }
            catch (System.Exception e)
            {
                Debug.LogError(e);
            }
        }

        for (int i = 0; i < colors.Count; i++)
        {
            try
            {
                Instantiate(BtnColorPrefab, wallColorsScroll)
                    .GetComponent<ColorBtnChanger>().img.color = colors[i];

            }
            catch (System.Exception e)
            {
                Debug.LogError(e);
            }
        }
    }

    public void ApplyChanges()
    {
        // The saved fields change only when SubMoney returns true for the fixed 320 cost.
        if (MoneyManager.instance.SubMoney(320, true))
        {
            try
            {
                CandyStoreManager.instance.floorMatIndexSAVE = TempIndexOfMaterialFloor;
                CandyStoreManager.instance.wallColSAVE = TempColorWalls;
            }
            catch { }
        }
    }

    private void OnDisable()
    {
        try
        {
            CandyStoreManager.instance.SetInsideCustomization(CandyStoreManager.instance.floorMatIndexSAVE, CandyStoreManager.instance.wallColSAVE);
        }
        catch { }
    }
}
