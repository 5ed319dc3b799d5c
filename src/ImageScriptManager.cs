/*
 * Maps item ids of the form Name-number to sprites: the name picks one of the serialized sprite
 * lists and the number indexes into it, and OxImage comes back when the name is unknown or the
 * index is out of range. Only one instance is kept, since later copies destroy themselves, and
 * callers reach it through the static instance field.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ImageScriptManager : MonoBehaviour
{
    [Header("*****Items Image*****")]
    public List<Sprite> FruitsHTeddy;
    public List<Sprite> FruitsVTeddy;
    public List<Sprite> CandyBucket;
    public List<Sprite> CircleTeddy;
    public List<Sprite> SweetCarton;
    public List<Sprite> CatsTeddy;
    public List<Sprite> DolphinsTeddy;
    public List<Sprite> SheepTeddy;

    [Header("---------------")]
    public List<Sprite> CakeVCandy;
    public List<Sprite> BigCake;

    [Header("*****Shelves Prefab*****"), Space(10)]
    public List<Sprite> ShelvesPrefab;
    public List<Sprite> VendingPrefab;
    public List<Sprite> StorageShelf;


    [Header("*****Catch Img*****"), Space(10)]
    public Sprite OxImage;
    public static ImageScriptManager instance;
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public Sprite GetItemImage(string id)
    {
        // For "CatsTeddy-8" this gives "CatsTeddy" and 8 and returns CatsTeddy[8]; an id without a
        // numeric second part throws from these lines, which sit outside the try block.
        string itemName = id.Split("-")[0];
        int index = int.Parse(id.Split("-")[1]);
        try
        {
            if (itemName == "FruitsHTeddy")
            {
                return FruitsHTeddy[index];
            }
            else if (itemName == "FruitsVTeddy")
            {
                return FruitsVTeddy[index];
            }
            else if (itemName == "CandyBucket")
            {
                return CandyBucket[index];
            }
            else if (itemName == "CircleTeddy")
            {
                return CircleTeddy[index];
            }
            else if (itemName == "SweetCarton")
            {
                return SweetCarton[index];
            }
            else if (itemName == "CatsTeddy")
            {
                return CatsTeddy[index];
            }
            else if (itemName == "DolphinsTeddy")
            {
                return DolphinsTeddy[index];
            }
            else if (itemName == "SheepTeddy")
            {
                return SheepTeddy[index];
            }
            else if (itemName == "CakeVCandy")
            {
                return CakeVCandy[index];
            }
            else if (itemName == "BigCake")
            {
                return BigCake[index];
            }
            else if (itemName == "Shelf")
            {
                return ShelvesPrefab[index];
            }
            else if (itemName == "VendingMachine")
            {
                return VendingPrefab[index];
            }
            else if (itemName == "StorageShelf")
            {
                return StorageShelf[index];
            }

        }
        catch (Exception e)
        {
            // An index past the end of the chosen list lands here, is logged as a warning and
            // falls back to OxImage.
            Debug.LogWarning(e);
            return OxImage;
        }
        return OxImage;
    }

}
