/*
 * Acts as one scene-wide lookup service for a shop: it maps string ids of the form
 * "Category-Number" to prefabs assigned in the Inspector, to prices, to unit counts per cardboard
 * and to a display name in the selected language. Awake makes the first live component the static
 * instance, so other code reaches the lookups through PrefabScriptManager.instance and cannot use
 * them before that Awake has run. Each lookup splits the id on '-'. It keeps the first one or two
 * segments as a dictionary key, or parses the second segment as a list index. Most lookups catch
 * any failure, log it and return a fixed fallback value instead of throwing. The one piece of
 * mutable state is the selling-price table, which SetItemPrice writes and GetItemPrice reads,
 * while the original, cardboard, object and refill price tables and the name tables are only read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Localization.Settings;

/// <summary>
/// A MonoBehaviour so that Unity serializes the public prefab lists for assignment in the Inspector
/// and calls Awake to register the shared instance. All lookups are instance methods reading
/// instance fields, so callers work through the registered component, normally via the static
/// instance field, and a duplicate removed in Awake should not be used.
/// </summary>
public class PrefabScriptManager : MonoBehaviour
{
    #region items
    /// <summary>
    /// The item lists below are indexed by the number after the dash: GetItemPrefab turns
    /// "CatsTeddy-3" into CatsTeddy[3]. The Inspector order of each list therefore decides which
    /// prefab goes with the prices and names stored under the same key in the dictionaries further
    /// down, and reordering a list re-prices and renames its prefabs without any error. A list
    /// shorter than its highest key number plus one makes GetItemPrefab throw for the missing
    /// numbers.
    /// </summary>
    [Header("*****Items Prefab*****")]
    public List<GameObject> FruitsHTeddy;
    /// <summary>
    /// The tables run from FruitsVTeddy-0 to FruitsVTeddy-20, so twenty-one prefabs line up with
    /// every key.
    /// </summary>
    public List<GameObject> FruitsVTeddy;
    /// <summary>
    /// Keys CandyBucket-0 to CandyBucket-4 call for five prefabs, packed 8 to a cardboard.
    /// </summary>
    public List<GameObject> CandyBucket;

    /// <summary>
    /// Keys CircleTeddy-0 to CircleTeddy-7 call for eight prefabs; a cardboard of this category
    /// holds 9 units according to ItemsCountInCardboard.
    /// </summary>
    public List<GameObject> CircleTeddy;

    /// <summary>
    /// Keys SweetCarton-0 to SweetCarton-14 call for fifteen prefabs; this category has the largest
    /// per-cardboard count, 16.
    /// </summary>
    public List<GameObject> SweetCarton;

    /// <summary>
    /// Keys CatsTeddy-0 to CatsTeddy-10 call for eleven prefabs.
    /// </summary>
    public List<GameObject> CatsTeddy;

    /// <summary>
    /// Keys DolphinsTeddy-0 to DolphinsTeddy-2 call for three prefabs, the shortest item list,
    /// packed 5 to a cardboard.
    /// </summary>
    public List<GameObject> DolphinsTeddy;
    /// <summary>
    /// Keys SheepTeddy-0 to SheepTeddy-8 call for nine prefabs.
    /// </summary>
    public List<GameObject> SheepTeddy;

    /// <summary>
    /// An Inspector divider only; the lists after it are looked up the same way as those above.
    /// </summary>
    [Header("---------------")]
    public List<GameObject> CakeVCandy;
    /// <summary>
    /// Keys BigCake-0 to BigCake-9 call for ten prefabs; their original prices, 9.5 to 12.9, are
    /// the highest per-unit prices of any category.
    /// </summary>
    public List<GameObject> BigCake;
    #endregion

    #region cardboard
    /// <summary>
    /// Read only through GetCardboardPrefab, which takes a plain integer index from the caller;
    /// nothing in this class maps an item id or category to a position in this list, so the caller
    /// chooses the position.
    /// </summary>
    [Header("*****Cardboard Prefab*****"), Space(10)]
    public List<GameObject> CardboardPrefab;
    #endregion

    #region shelfs
    /// <summary>
    /// Indexed by the number in ids such as "Shelf-4"; the object price and name tables hold
    /// Shelf-0 to Shelf-5, so six prefabs match them. Element 0 is what GetShelfPrefab returns for
    /// a malformed or out-of-range id, so the list needs at least that one entry.
    /// </summary>
    [Header("*****Shelves Prefab*****"), Space(10)]
    public List<GameObject> ShelvesPrefab;
    /// <summary>
    /// Indexed by the number in "VendingMachine-N"; keys run from 0 to 3, and element 0 is
    /// GetVendingPrefab's fallback for a bad id.
    /// </summary>
    public List<GameObject> VendingsPrefab;

    /// <summary>
    /// Indexed by the number in "StorageShelf-N"; the price and name tables hold only
    /// StorageShelf-0.
    /// </summary>
    [Header("*****Storage Shelves Prefab*****")]
    public List<GameObject> StorageShelvesPrefab;
    #endregion

    #region private variables here
    /// <summary>
    /// Set by the first component to run Awake and read by other code to reach the lookups. It is
    /// not cleared here when that component is destroyed. Unity's overloaded == treats a destroyed
    /// object as null, so the Awake of a later component would then take over the field.
    /// </summary>
    public static PrefabScriptManager instance;
    /// <summary>
    /// Base per-unit price of each item, keyed "Category-Number". It is private and only read by
    /// GetOriginalItemPrice, never written in this class, so it keeps its starting values while
    /// SetItemPrice moves the selling price held in ItemCopyPrice. Collection initializers call
    /// Add, so a repeated key in any of these tables throws ArgumentException while the component
    /// is being constructed.
    /// </summary>
    private Dictionary<string, float> ItemOriginalPrice = new Dictionary<string, float>()
    {
        { "FruitsHTeddy-0", 6.0f},{ "FruitsHTeddy-1",6.5f},{ "FruitsHTeddy-2",5.0f },{ "FruitsHTeddy-3",6.2f},
        { "FruitsVTeddy-0",6.7f},{ "FruitsVTeddy-1",6.5f},{ "FruitsVTeddy-2",6.3f },{ "FruitsVTeddy-3",6.1f},
        { "FruitsVTeddy-4",5.7f},{ "FruitsVTeddy-5",5.5f},{ "FruitsVTeddy-6",4.5f },{ "FruitsVTeddy-7",5.0f},
        { "FruitsVTeddy-8",5.6f},{ "FruitsVTeddy-9",4.7f},{ "FruitsVTeddy-10",4f},{ "FruitsVTeddy-11",4.2f},
        { "FruitsVTeddy-12",5.5f},{ "FruitsVTeddy-13",4.8f},{ "FruitsVTeddy-14",4.6f},{ "FruitsVTeddy-15",5.1f},
        { "FruitsVTeddy-16",5.2f},{ "FruitsVTeddy-17",5.5f},{ "FruitsVTeddy-18",5.6f},{ "FruitsVTeddy-19",6.2f},
        { "FruitsVTeddy-20",4.7f},{ "CandyBucket-0",6.5f},{ "CandyBucket-1",6.8f},{ "CandyBucket-2",6.6f},
        { "CandyBucket-3",7.0f},{ "CandyBucket-4",6.7f},{ "CircleTeddy-0",6.8f},{ "CircleTeddy-1",6.9f},{ "CircleTeddy-2",6.4f},
        { "CircleTeddy-3",6.3f},{ "CircleTeddy-4",6.5f},{ "CircleTeddy-5",7.2f},{ "CircleTeddy-6",6.6f},{ "CircleTeddy-7",6.7f},
        { "SweetCarton-0",8f},{ "SweetCarton-1",8.1f},{ "SweetCarton-2",7.8f},{ "SweetCarton-3",8.3f},{ "SweetCarton-4",8.2f},
        { "SweetCarton-5",7.9f},{ "SweetCarton-6",8.4f},{ "SweetCarton-7",8.5f},{ "SweetCarton-8",8.7f},{ "SweetCarton-9",8.6f},
        { "SweetCarton-10",7.7f},{ "SweetCarton-11",7.6f},{ "SweetCarton-12",8.3f},{ "SweetCarton-13",8.8f},{ "SweetCarton-14",8.9f},
        { "CatsTeddy-0",6.8f},{ "CatsTeddy-1",6.6f},{ "CatsTeddy-2",6.4f},{ "CatsTeddy-3",7f},{ "CatsTeddy-4",6.7f},
        { "CatsTeddy-5",7.1f},{ "CatsTeddy-6",6.9f},{ "CatsTeddy-7",6.5f},{ "CatsTeddy-8",6.3f},{ "CatsTeddy-9",7.2f},
        { "CatsTeddy-10",6.2f},{ "DolphinsTeddy-0",8.5f},{ "DolphinsTeddy-1",8.7f},{ "DolphinsTeddy-2",8.9f},
        { "SheepTeddy-0",7.2f},{ "SheepTeddy-1",7.3f},{ "SheepTeddy-2",7f},{ "SheepTeddy-3",6.3f},{ "SheepTeddy-4",5.3f },
        { "SheepTeddy-5",5.9f},{ "SheepTeddy-6",6.1f},{ "SheepTeddy-7",5.1f},{ "SheepTeddy-8",5.8f},
        { "CakeVCandy-0",4.3f},{ "CakeVCandy-1",4.5f},{ "CakeVCandy-2",5f},{ "CakeVCandy-3",4.2f},{ "CakeVCandy-4",4.4f},
        { "CakeVCandy-5",4.6f},{ "CakeVCandy-6",4.1f},{ "CakeVCandy-7",5.1f},{ "CakeVCandy-8",5.5f},{ "CakeVCandy-9",5.9f},
        { "CakeVCandy-10",5.4f},{ "CakeVCandy-11",4.9f},{ "CakeVCandy-12",5.2f},{ "CakeVCandy-13",5.6f},{ "CakeVCandy-14",5.2f},
        { "CakeVCandy-15",4.5f},{ "CakeVCandy-16",5.6f},{ "CakeVCandy-17",4.6f},{ "CakeVCandy-18",6.6f},{ "CakeVCandy-19",6.7f},
        { "CakeVCandy-20",6.5f},{ "BigCake-0",12f},{ "BigCake-1",11.5f},{ "BigCake-2",12.9f},{ "BigCake-3",11.9f},
        { "BigCake-4",10.6f},{ "BigCake-5",9.5f},{ "BigCake-6",11.6f},{ "BigCake-7",10.8f},{ "BigCake-8",10.9f},
        { "BigCake-9",12.5f}
    };


    /// <summary>
    /// Current selling price per item, using the same key scheme; GetItemPrice reads it and
    /// SetItemPrice writes it. Because it is a public field, other code can also index it directly,
    /// which skips the trimming of ids to two segments that the methods perform. The values live
    /// only in this component and are rebuilt from these literals whenever it is created.
    /// </summary>
    public Dictionary<string, float> ItemCopyPrice = new Dictionary<string, float>()
    {
         { "FruitsHTeddy-0", 6.0f},{ "FruitsHTeddy-1",6.5f},{ "FruitsHTeddy-2",5.0f },{ "FruitsHTeddy-3",6.2f},
        { "FruitsVTeddy-0",6.7f},{ "FruitsVTeddy-1",6.5f},{ "FruitsVTeddy-2",6.3f },{ "FruitsVTeddy-3",6.1f},
        { "FruitsVTeddy-4",5.7f},{ "FruitsVTeddy-5",5.5f},{ "FruitsVTeddy-6",4.5f },{ "FruitsVTeddy-7",5.0f},
        { "FruitsVTeddy-8",5.6f},{ "FruitsVTeddy-9",4.7f},{ "FruitsVTeddy-10",4f},{ "FruitsVTeddy-11",4.2f},
        { "FruitsVTeddy-12",5.5f},{ "FruitsVTeddy-13",4.8f},{ "FruitsVTeddy-14",4.6f},{ "FruitsVTeddy-15",5.1f},
        { "FruitsVTeddy-16",5.2f},{ "FruitsVTeddy-17",5.5f},{ "FruitsVTeddy-18",5.6f},{ "FruitsVTeddy-19",6.2f},
        { "FruitsVTeddy-20",4.7f},{ "CandyBucket-0",6.5f},{ "CandyBucket-1",6.8f},{ "CandyBucket-2",6.6f},
        { "CandyBucket-3",7.0f},{ "CandyBucket-4",6.7f},{ "CircleTeddy-0",6.8f},{ "CircleTeddy-1",6.9f},{ "CircleTeddy-2",6.4f},
        { "CircleTeddy-3",6.3f},{ "CircleTeddy-4",6.5f},{ "CircleTeddy-5",7.2f},{ "CircleTeddy-6",6.6f},{ "CircleTeddy-7",6.7f},
        { "SweetCarton-0",8f},{ "SweetCarton-1",8.1f},{ "SweetCarton-2",7.8f},{ "SweetCarton-3",8.3f},{ "SweetCarton-4",8.2f},
        { "SweetCarton-5",7.9f},{ "SweetCarton-6",8.4f},{ "SweetCarton-7",8.5f},{ "SweetCarton-8",8.7f},{ "SweetCarton-9",8.6f},
        { "SweetCarton-10",7.7f},{ "SweetCarton-11",7.6f},{ "SweetCarton-12",8.3f},{ "SweetCarton-13",8.8f},{ "SweetCarton-14",8.9f},
        { "CatsTeddy-0",6.8f},{ "CatsTeddy-1",6.6f},{ "CatsTeddy-2",6.4f},{ "CatsTeddy-3",7f},{ "CatsTeddy-4",6.7f},
        { "CatsTeddy-5",7.1f},{ "CatsTeddy-6",6.9f},{ "CatsTeddy-7",6.5f},{ "CatsTeddy-8",6.3f},{ "CatsTeddy-9",7.2f},
        { "CatsTeddy-10",6.2f},{ "DolphinsTeddy-0",8.5f},{ "DolphinsTeddy-1",8.7f},{ "DolphinsTeddy-2",8.9f},
        { "SheepTeddy-0",7.2f},{ "SheepTeddy-1",7.3f},{ "SheepTeddy-2",7f},{ "SheepTeddy-3",6.3f},{ "SheepTeddy-4",5.3f },
        { "SheepTeddy-5",5.8f},{ "SheepTeddy-6",6.1f},{ "SheepTeddy-7",5.1f},{ "SheepTeddy-8",5.8f},
        { "CakeVCandy-0",4.3f},{ "CakeVCandy-1",4.5f},{ "CakeVCandy-2",5f},{ "CakeVCandy-3",4.2f},{ "CakeVCandy-4",4.4f},
        { "CakeVCandy-5",4.6f},{ "CakeVCandy-6",4.1f},{ "CakeVCandy-7",5.1f},{ "CakeVCandy-8",5.5f},{ "CakeVCandy-9",5.9f},
        { "CakeVCandy-10",5.4f},{ "CakeVCandy-11",4.9f},{ "CakeVCandy-12",5.2f},{ "CakeVCandy-13",5.6f},{ "CakeVCandy-14",5.2f},
        { "CakeVCandy-15",4.5f},{ "CakeVCandy-16",5.6f},{ "CakeVCandy-17",4.6f},{ "CakeVCandy-18",6.6f},{ "CakeVCandy-19",6.7f},
        { "CakeVCandy-20",6.5f},{ "BigCake-0",12f},{ "BigCake-1",11.5f},{ "BigCake-2",12.9f},{ "BigCake-3",11.9f},
        { "BigCake-4",10.6f},{ "BigCake-5",9.5f},{ "BigCake-6",11.6f},{ "BigCake-7",10.8f},{ "BigCake-8",10.9f},
        { "BigCake-9",12.5f}
    };
    /// <summary>
    /// Price of one whole cardboard of an item, keyed like the per-unit tables. Paired with
    /// ItemsCountInCardboard it gives a per-unit cost: FruitsHTeddy-0 costs 18 for 6 units, 3 each,
    /// against an original price of 6.0. SweetCarton-0 costs 78 for 16 units, 4.875 each, against
    /// 8.
    /// </summary>
    private Dictionary<string, float> CardboardPrice = new Dictionary<string, float>()
    {
        { "FruitsHTeddy-0", 18f},{ "FruitsHTeddy-1",20.2f},{ "FruitsHTeddy-2",13.5f },{ "FruitsHTeddy-3",18.9f},
        { "FruitsVTeddy-0",29.1f},{ "FruitsVTeddy-1",27.9f},{ "FruitsVTeddy-2",26.6f },{ "FruitsVTeddy-3",25.4f},
        { "FruitsVTeddy-4",22.9f},{ "FruitsVTeddy-5",21.7f},{ "FruitsVTeddy-6",15.5f },{ "FruitsVTeddy-7",18.6f},
        { "FruitsVTeddy-8",22.3f},{ "FruitsVTeddy-9",16.7f},{ "FruitsVTeddy-10",24.8f},{ "FruitsVTeddy-11",15.2f},
        { "FruitsVTeddy-12",21.6f},{ "FruitsVTeddy-13",16.8f},{ "FruitsVTeddy-14",15.4f},{ "FruitsVTeddy-15",18.7f},
        { "FruitsVTeddy-16",19.1f},{ "FruitsVTeddy-17",22.2f},{ "FruitsVTeddy-18",21.7f},{ "FruitsVTeddy-19",26.5f},
        { "FruitsVTeddy-20",16.6f},{ "CandyBucket-0",27.9f},{ "CandyBucket-1",29.7f},{ "CandyBucket-2",28.5f},
        { "CandyBucket-3",31.0f},{ "CandyBucket-4",29.1f},{ "CircleTeddy-0",33.6f},
        { "CircleTeddy-1",34.3f},{ "CircleTeddy-2",30.8f},{ "CircleTeddy-3",30.1f},{ "CircleTeddy-4",31.5f},
        { "CircleTeddy-5",36.4f},{ "CircleTeddy-6",32.2f},{ "CircleTeddy-7",32.9f},{ "SweetCarton-0",78f},
        { "SweetCarton-1",79.3f},{ "SweetCarton-2",75.4f},{ "SweetCarton-3",81.9f},{ "SweetCarton-4",80.6f},
        { "SweetCarton-5",76.7f},{ "SweetCarton-6",83.2f},{ "SweetCarton-7",84.5f},{ "SweetCarton-8",87.1f},
        { "SweetCarton-9",85.8f},{ "SweetCarton-10",74.1f},{ "SweetCarton-11",72.8f},{ "SweetCarton-12",81.9f},
        { "SweetCarton-13",88.4f},{ "SweetCarton-14",89.7f},{ "CatsTeddy-0",36f},{ "CatsTeddy-1",34.5f},
        { "CatsTeddy-2",33f},{ "CatsTeddy-3",37.5f},{ "CatsTeddy-4",35.2f},{ "CatsTeddy-5",38.2f},
        { "CatsTeddy-6",36.7f},{ "CatsTeddy-7",33.7f},{ "CatsTeddy-8",32.2f},{ "CatsTeddy-9",39f},
        { "CatsTeddy-10",31.5f},{ "DolphinsTeddy-0",24.2f},{ "DolphinsTeddy-1",25.7f},{ "DolphinsTeddy-2",26.3f},
        { "SheepTeddy-0",32.2f},{ "SheepTeddy-1",32.8f},{ "SheepTeddy-2",32f} ,{ "SheepTeddy-3",30f},
        { "SheepTeddy-4",28.3f},{ "SheepTeddy-5",28.6f},{ "SheepTeddy-6",29.4f},{ "SheepTeddy-7",27.8f},
        { "SheepTeddy-8",28.4f},{ "CakeVCandy-0",14.2f},{ "CakeVCandy-1",15.5f},{ "CakeVCandy-2",18.6f},
        { "CakeVCandy-3",13.6f},{ "CakeVCandy-4",14.8f},{ "CakeVCandy-5",16.1f},{ "CakeVCandy-6",13.0f},
        { "CakeVCandy-7",17.5f},{ "CakeVCandy-8",19.1f},{ "CakeVCandy-9",20.1f},{ "CakeVCandy-10",18.9f},
        { "CakeVCandy-11",17.1f},{ "CakeVCandy-12",18.8f},{ "CakeVCandy-13",19.2f},{ "CakeVCandy-14",17.7f},
        { "CakeVCandy-15",15.9f},{ "CakeVCandy-16",19.3f},{ "CakeVCandy-17",16.2f},{ "CakeVCandy-18",22.3f},
        { "CakeVCandy-19",22.5f},{ "CakeVCandy-20",22.2f},{ "BigCake-0",40f},{ "BigCake-1",39f},{ "BigCake-2",41.3f},
        { "BigCake-3",39.3f},{ "BigCake-4",38.8f},{ "BigCake-5",37.1f},{ "BigCake-6",39.2f},{ "BigCake-7",38.9f},
        { "BigCake-8",39.1f},{ "BigCake-9",40.7f},
    };

    /// <summary>
    /// Units in one cardboard, keyed by category alone rather than "Category-Number", so every
    /// number within a category shares one count: all fifteen SweetCarton variants report 16 and
    /// all three DolphinsTeddy variants report 5.
    /// </summary>
    private Dictionary<string, int> ItemsCountInCardboard = new Dictionary<string, int>()
    {
        { "FruitsHTeddy",6 },
        { "FruitsVTeddy",8 },
        { "CandyBucket",8 },
        { "CircleTeddy",9 },
        { "SweetCarton",16 },
        { "CatsTeddy",10 },
        { "DolphinsTeddy",5 },
        { "SheepTeddy",8 },
        { "CakeVCandy",8 },
        { "BigCake",6 },
    };

    /// <summary>
    /// Purchase price of placeable furniture, keyed "Shelf-N", "VendingMachine-N" or
    /// "StorageShelf-N". Item ids are not keys here, so GetObjectPrice returns 0 for them, and the
    /// item price tables above hold no furniture keys.
    /// </summary>
    private Dictionary<string, float> ObjectsPrices = new Dictionary<string, float>()
    {
        //shelfs
        { "Shelf-0",59.9f},{ "Shelf-1",49.9f},{ "Shelf-2",34.9f},{ "Shelf-3",119.9f},{ "Shelf-4",89.9f} ,{ "Shelf-5",349.9f},{ "VendingMachine-0",449.9f},
        { "VendingMachine-1",449.9f},{ "VendingMachine-2",179.9f},{ "VendingMachine-3",99.9f},
        { "StorageShelf-0",79.9f}
    };


    /// <summary>
    /// Refill cost, held only for the four vending machines; GetRefillPrice returns 0 for shelves
    /// and storage shelves. VendingMachine-2, for example, costs 179.9 to buy and 80 to refill.
    /// </summary>
    private Dictionary<string, float> RefillPrices = new Dictionary<string, float>()
    {
        { "VendingMachine-0",200f},{ "VendingMachine-1",200f},{ "VendingMachine-2",80f},{ "VendingMachine-3",50f}
    };

    /// <summary>
    /// Names used by GetItemName's final else, so this table answers for every locale whose string
    /// form contains none of the language names tested before it. Like the other name tables it
    /// also carries Shelf, StorageShelf and VendingMachine keys, so furniture ids are named through
    /// the same method.
    /// </summary>
    Dictionary<string, string> ItemsNamesArabic = new Dictionary<string, string>()
    {
         { "BigCake-0","ﺔﻤﻳﺮﻜﻟﺎﺑ ﺔﻜﻴﻛ"},{ "BigCake-1","ﺔﻧﻮﻠﻣ ﺔﻜﻴﻛ"},{ "BigCake-2","ﺔﻨﻳﺰﻣ ﺔﻜﻴﻛ"},{ "BigCake-3","ﺔﻨﻛﺍﺪﻟﺍ ﻪﺗﻻﻮﻛﻮﺸﻟﺎﺑ ﺔﻜﻴﻛ"},{ "BigCake-4","ﺡﺎﻔﺘﻟﺎﺑ ﺔﻜﻴﻛ " },
        { "BigCake-5","ﻪﺗﻻﻮﻛﻮﺸﻟﺎﺑ ﺔﻜﻴﻛ"},{ "BigCake-6","ﻞﻴﻣﺍﺮﻜﻟﺎﺑ ﺔﻜﻴﻛ"},{ "BigCake-7","ﻞﺴﻌﻟﺎﺑ ﺔﻜﻴﻛ"},{ "BigCake-8","ﻚﻴﻛ ﻥﺎﺑ"},{ "BigCake-9","ﻞﻴﻣﺍﺮﻛ ﻢﻳﺮﻜﻟﺎﺑ ﺔﻜﻴﻛ"},
        { "CakeVCandy-0", "ﻚﻴﻛ ﺐﻛ"},{ "CakeVCandy-1", "ﻚﻴﻛ ﺐﻛ" },{ "CakeVCandy-2", "ﻚﻴﻛ ﺐﻛ" },
        { "CakeVCandy-3", "ﺕﺎﻧﻭﺩ ﺔﻜﻌﻛ"},{ "CakeVCandy-4", "ﺕﺎﻧﻭﺩ ﺔﻜﻌﻛ" },{ "CakeVCandy-5", "ﺕﺎﻧﻭﺩ ﺔﻜﻌﻛ" },{ "CakeVCandy-6", "ﺕﺎﻧﻭﺩ ﺔﻜﻌﻛ" },
        { "CakeVCandy-7", "ﻚﻴﻛ ﺐﻛ"},{ "CakeVCandy-8", "ﺯﻮﻤﻟﺎﺑ ﻚﻴﻛ ﺐﻛ"},
        { "CakeVCandy-9", "ﻥﻮﻤﻴﻠﻟﺎﺑ ﻚﻴﻛ ﺐﻛ"},{ "CakeVCandy-10", "ﻕﺭﺯﻷﺍ ﺕﻮﺘﻟﺎﺑ ﻚﻴﻛ ﺐﻛ"},{ "CakeVCandy-11", "ﺔﻧﻮﻠﻣ ﻚﻴﻛ ﺐﻛ"},{ "CakeVCandy-12", "ﻥﺎﻣﺮﻟﺎﺑ ﻚﻴﻛ ﺐﻛ"},
        { "CakeVCandy-13", "ﻚﻴﻛ ﺐﻛ"},{ "CakeVCandy-14", "ﻢﻳﺮﻛ ﺲﻳﺁ"},
        { "CakeVCandy-15", "ﻥﻮﻤﻴﻠﻟﺍ ﺓﺮﻴﻄﻓ"},{ "CakeVCandy-16", "ﺦﻴﻄﺒﻟﺍ ﺔﻄﻠﺳ"},
        { "CakeVCandy-17", "ﻞﻔﻳﺍﺮﺗ"},{ "CakeVCandy-18", "ﻚﻴﺷ ﻚﻠﻴﻣ"},{ "CakeVCandy-19", "ﻪﻴﻓﺭﺎﺑ"},{ "CakeVCandy-20", "ﻱﺍﺪﻨﺻ"},
        { "CandyBucket-0", "ﺕﺎﻨﺑ ﻝﺰﻏ"},{ "CandyBucket-1", "ﺕﺎﻨﺑ ﻝﺰﻏ"},
        { "CandyBucket-2", "ﺕﺎﻨﺑ ﻝﺰﻏ"},{ "CandyBucket-3", "ﺕﺎﻨﺑ ﻝﺰﻏ"},{ "CandyBucket-4", "ﺕﺎﻨﺑ ﻝﺰﻏ"},
        { "CatsTeddy-0", "ﺔﻄﻗ"},{ "CatsTeddy-1", "ﺔﻄﻗ"},
        { "CatsTeddy-2", "ﺔﻄﻗ"},{ "CatsTeddy-3", "ﺔﻄﻗ"},{ "CatsTeddy-4", "ﺔﻄﻗ"},{ "CatsTeddy-5", "ﺔﻄﻗ"},{ "CatsTeddy-6", "ﺔﻄﻗ"},
        { "CatsTeddy-7", "ﺔﻄﻗ"},{ "CatsTeddy-8", "ﺔﻄﻗ"},{ "CatsTeddy-9", "ﺔﻄﻗ"},{ "CatsTeddy-10", "ﺔﻄﻗ"},
        { "CircleTeddy-0", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ"},{ "CircleTeddy-1", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ"},{ "CircleTeddy-2", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ"},{ "CircleTeddy-3", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ"},{ "CircleTeddy-4", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ"},
        { "CircleTeddy-5", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ"},{ "CircleTeddy-6", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ"},{ "CircleTeddy-7", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ"},
        { "DolphinsTeddy-0", "ﺵﺮﻗ ﺔﻜﻤﺳ"},{ "DolphinsTeddy-1", "ﺵﺮﻗ ﺔﻜﻤﺳ"},{ "DolphinsTeddy-2", "ﺵﺮﻗ ﺔﻜﻤﺳ"},
        { "FruitsHTeddy-0", "ﺔﻧﻮﻤﻴﻟ"},{ "FruitsHTeddy-1", "ﺔﻨﻳﺰﻣ ﺔﺒﻌﻟ"},{ "FruitsHTeddy-2", "ﺔﻤﺠﻧ"},
        { "FruitsHTeddy-3", "ﺓﺮﺠﻨﻃ"},{ "FruitsVTeddy-0", "ﻭﺩﺎﻛﻮﻓﺃ"},
         { "FruitsVTeddy-1", "ﺔﺻﺎﺟﺇ"},{ "FruitsVTeddy-2", "ﺀﺍﺮﻤﺣ ﺔﺣﺎﻔﺗ"},{ "FruitsVTeddy-3", "ﺀﺍﺮﻀﺧ ﺔﺣﺎﻔﺗ"},
         { "FruitsVTeddy-4", "ﺔﻄﺑ"},{ "FruitsVTeddy-5", "ﺓﺮﻛ"},{ "FruitsVTeddy-6", "ﻲﺳﺮﻛ"},{ "FruitsVTeddy-7", "ﺩﺮﻧ ﺮﺠﺣ"} ,{ "FruitsVTeddy-8", "ﻁﻮﺒﻄﺧﺃ"},
         { "FruitsVTeddy-9", "ﺓﺭﺎﻴﺳ"},{ "FruitsVTeddy-10", "ﺭﺍﺮﺟ"},{ "FruitsVTeddy-11", "ﺔﻠﺤﻧ"},{ "FruitsVTeddy-12", "ﺐﻧﺭﺃ"},
         { "FruitsVTeddy-13", "ﺔﺒﻌﻟ"},{ "FruitsVTeddy-14", "ﺔﺒﻌﻟ"},{ "FruitsVTeddy-15", "ﺔﺒﻌﻟ"},{ "FruitsVTeddy-16", "ﺥﻭﺭﺎﺻ"},{ "FruitsVTeddy-17", "ﺕﻮﺑﻭﺭ"},
         { "FruitsVTeddy-18", "ﺏﺩ"},{ "FruitsVTeddy-19", "ﺔﻠﺳ ﺓﺮﻛ"},{ "FruitsVTeddy-20", "ﺔﻴﺋﺍﻮﻫ ﺔﺟﺍﺭﺩ"},{ "SheepTeddy-0", "ﻑﻭﺮﺧ"},{ "SheepTeddy-1", "ﻑﻭﺮﺧ"},
         { "SheepTeddy-2", "ﺔﻨﻴﻔﺳ"},{ "SheepTeddy-3", "ﺏﺭﺎﻗ"},{ "SheepTeddy-4", "ﺔﻜﻤﺳ"},{ "SheepTeddy-5", "ﺭﻮﺻﺎﻨﻳﺩ"},{ "SheepTeddy-6", "ﻥﺎﺼﺣ"},
         { "SheepTeddy-7", "ﻲﺒﺸﺧ ﻥﺎﺼﺣ"},{ "SheepTeddy-8", "ﻖﻟﺰﻨﻣ"},
         { "SweetCarton-0", "ﺖﻳﻮﻜﺴﺑ"},{ "SweetCarton-1", "ﺖﻳﻮﻜﺴﺑ"},{ "SweetCarton-2", "ﺖﻳﻮﻜﺴﺑ"},{ "SweetCarton-3", "ﺖﻳﻮﻜﺴﺑ"},{ "SweetCarton-4", "ﺖﻳﻮﻜﺴﺑ"},
         { "SweetCarton-5", "ﺖﻳﻮﻜﺴﺑ"},
         { "SweetCarton-6", "ﺖﻳﻮﻜﺴﺑ"},{ "SweetCarton-7", "ﺖﻳﻮﻜﺴﺑ"},{ "SweetCarton-8", "ﺖﻳﻮﻜﺴﺑ"},{ "SweetCarton-9", "ﺖﻳﻮﻜﺴﺑ"},
         { "SweetCarton-10", "ﺖﻳﻮﻜﺴﺑ"},{ "SweetCarton-11", "ﺖﻳﻮﻜﺴﺑ"},{ "SweetCarton-12", "ﺖﻳﻮﻜﺴﺑ"},{ "SweetCarton-13", "ﺖﻳﻮﻜﺴﺑ"},
         { "SweetCarton-14", "ﺖﻳﻮﻜﺴﺑ"},{ "Shelf-0", "ﻱﺪﻳﺪﺣ ﻑﺭ" },{ "Shelf-1", "ﻲﺒﺸﺧ ﻑﺭ" },{ "Shelf-2", "ﻲﻜﻴﺘﺳﻼﺑ ﻑﺭ" },{ "Shelf-3", "ﻚﻴﻜﻠﻟ ﻲﺟﺎﺟﺯ ﻑﺭ" }
         ,{ "Shelf-4", "ﻱﺮﺋﺍﺩ ﻑﺭ" },{ "Shelf-5", "ﻦﻴﻬﺟﻭ ﻭﺫ ﻑﺭ" },{ "StorageShelf-0", "ﻥﺰﺨﻤﻟﺍ ﻑﺭ" },
        { "VendingMachine-0", "ﺀﺍﺮﻀﺧ ﻊﻴﺑ ﺔﻨﻴﻛﺎﻣ" }, { "VendingMachine-1", "ﺀﺍﺩﻮﺳ ﻊﻴﺑ ﺔﻨﻴﻛﺎﻣ" },
        { "VendingMachine-2", "ﺔﻳﺯﺎﻐﻟﺍ ﺕﺎﺑﻭﺮﺸﻤﻟﺍ ﺔﻨﻴﻛﺎﻣ" }, { "VendingMachine-3", "ﻯﻮﻠﺤﻟﺍ ﻊﻴﺑ ﺔﻨﻴﻛﺎﻣ" }
    };



    /// <summary>
    /// Chosen when the selected locale's string contains "English"; this test runs first in
    /// GetItemName, so it wins over every later language test. Several keys share a name, such as
    /// all fifteen SweetCarton keys mapping to "Biscuit", so a name cannot be turned back into an
    /// id.
    /// </summary>
    Dictionary<string, string> ItemsNamesEnglish = new Dictionary<string, string>()
    {
        { "BigCake-0", "Cream Cake"},{ "BigCake-1", "Colored Cake"},{ "BigCake-2", "Decorated Cake"},
        { "BigCake-3", "Dark Chocolate Cake"},{ "BigCake-4", "Apple Cake"}, { "BigCake-5", "Chocolate Cake"},
        { "BigCake-6", "Caramel Cake"},{ "BigCake-7", "Honey Cake"},{ "BigCake-8", "Pancake"},{ "BigCake-9", "Cream Caramel Cake"},
        { "CakeVCandy-0", "Cupcake"},{ "CakeVCandy-1", "Cupcake" },{ "CakeVCandy-2", "Cupcake" },
        { "CakeVCandy-3", "Donut Cake"},{ "CakeVCandy-4", "Donut Cake"},{ "CakeVCandy-5", "Donut Cake"}, { "CakeVCandy-6", "Donut Cake" },
        { "CakeVCandy-7", "Cupcake"}, { "CakeVCandy-8", "Banana Cupcake" },
        { "CakeVCandy-9", "Lemon Cupcake"}, { "CakeVCandy-10", "Blueberry Cupcake"}, { "CakeVCandy-11", "Colored Cupcake" }, { "CakeVCandy-12", "Pomegranate Cupcake" },
        {"CakeVCandy-13", "Cupcake"}, {"CakeVCandy-14", "Ice cream" }, { "CakeVCandy-15", "Key Lime pie"}, { "CakeVCandy-16", "Melon salad" },
        {"CakeVCandy-17", "Trifle"}, {"CakeVCandy-18", "Milkshake"}, {"CakeVCandy-19", "Parfait"}, {"CakeVCandy-20", "Sundae" },
        {"CandyBucket-0", "Cotton Candy"}, {"CandyBucket-1", "Cotton Candy"},
        {"CandyBucket-2", "Cotton Candy"}, {"CandyBucket-3", "Cotton Candy"}, {"CandyBucket-4", "Cotton Candy"},
        { "CatsTeddy-0", "Cat"}, { "CatsTeddy-1", "Cat"},
        { "CatsTeddy-2", "Cat"}, { "CatsTeddy-3", "Cat"}, { "CatsTeddy-4", "Cat"}, { "CatsTeddy-5", "Cat"}, { "CatsTeddy-6", "Cat"},
        { "CatsTeddy-7", "Cat"}, { "CatsTeddy-8", "Cat"}, { "CatsTeddy-9", "Cat"}, { "CatsTeddy-10", "Cat"},
        { "CircleTeddy-0", "Round toy"}, { "CircleTeddy-1", "Round toy"}, { "CircleTeddy-2", "Round toy"}, { "CircleTeddy-3", "Round toy"}, { "CircleTeddy-4", "Round toy"},
        { "CircleTeddy-5", "Round toy"}, { "CircleTeddy-6", "Round toy"}, { "CircleTeddy-7", "Round toy"},
        { "DolphinsTeddy-0", "Shark"}, { "DolphinsTeddy-1", "Shark"}, { "DolphinsTeddy-2", "Shark"},
        { "FruitsHTeddy-0", "Lemon"}, { "FruitsHTeddy-1", "Decorated toy"}, { "FruitsHTeddy-2", "Star"},
        { "FruitsHTeddy-3", "Pot"}, { "FruitsVTeddy-0", "Avocado"},
         { "FruitsVTeddy-1", "Pear"}, { "FruitsVTeddy-2", "Red apple"}, { "FruitsVTeddy-3", "Green apple"},
         { "FruitsVTeddy-4", "Duck"}, { "FruitsVTeddy-5", "Ball"}, { "FruitsVTeddy-6", "Chair"}, { "FruitsVTeddy-7", "Dice"} ,{ "FruitsVTeddy-8", "Octopus"},
        { "FruitsVTeddy-9", "Car"}, { "FruitsVTeddy-10", "Tractor"}, { "FruitsVTeddy-11", "Bee"}, { "FruitsVTeddy-12", "Bunny"},
         { "FruitsVTeddy-13", "Doll"}, { "FruitsVTeddy-14", "Doll"}, { "FruitsVTeddy-15", "Doll"}, { "FruitsVTeddy-16", "Rocket"}, { "FruitsVTeddy-17", "Robot"},
        { "FruitsVTeddy-18", "Bear"}, { "FruitsVTeddy-19", "Basketball"}, { "FruitsVTeddy-20", "Bicycle"},
        { "SheepTeddy-0", "Sheep"}, { "SheepTeddy-1", "Sheep"},
        { "SheepTeddy-2", "Ship"}, { "SheepTeddy-3", "Boat"}, { "SheepTeddy-4", "Fish"}, { "SheepTeddy-5", "Dinosaur"}, { "SheepTeddy-6", "Horse"},
        { "SheepTeddy-7", "Rocking Horse"}, { "SheepTeddy-8", "Slide"},
        { "SweetCarton-0", "Biscuit"}, { "SweetCarton-1", "Biscuit"}, { "SweetCarton-2", "Biscuit"}, { "SweetCarton-3", "Biscuit"}, { "SweetCarton-4", "Biscuit"}, { "SweetCarton-5", "Biscuit"},
        { "SweetCarton-6", "Biscuit"}, { "SweetCarton-7", "Biscuit"}, { "SweetCarton-8", "Biscuit"}, { "SweetCarton-9", "Biscuit"},
        { "SweetCarton-10", "Biscuit"}, { "SweetCarton-11", "Biscuit"}, { "SweetCarton-12", "Biscuit"}, { "SweetCarton-13", "Biscuit"},
        { "SweetCarton-14", "Biscuit"}, { "Shelf-0", "Metal shelf" },
        { "Shelf-1", "Wooden shelf" }, { "Shelf-2", "Plastic shelf" },{ "Shelf-3", "Glass cake shelf" },
        { "Shelf-4", "Circular shelf" },{ "Shelf-5", "Double-sided shelf"},{ "StorageShelf-0", "Storage shelf"},
        { "VendingMachine-0", "Green Vending Machine" }, { "VendingMachine-1", "Black Vending Machine" },
        { "VendingMachine-2", "Soda Beverage Machine" }, { "VendingMachine-3", "Candy vending machine" }
    };
    /// <summary>
    /// Chosen when the locale string contains "French", the fourth test, after English, Italian and
    /// Dutch.
    /// </summary>
    Dictionary<string, string> ItemsNamesFrench = new Dictionary<string, string>()
    {
         { "BigCake-0", "Gâteau à la crème"},{ "BigCake-1", "Gâteau coloré"},{ "BigCake-2", "Gâteau décoré"},
        { "BigCake-3", "Gâteau au chocolat noir"},{ "BigCake-4", "Gâteau aux pommes" }, { "BigCake-5", "Gâteau au chocolat"},
        { "BigCake-6", "Gâteau au caramel"},{ "BigCake-7", "Gâteau au miel"},{ "BigCake-8", "Pancake"}, { "BigCake-9", "Gâteau à la crème caramel"},
        { "CakeVCandy-0", "Cupcake"},{ "CakeVCandy-1", "Cupcake"},{ "CakeVCandy-2", "Cupcake"},
        { "CakeVCandy-3", "Gâteau donut"},{ "CakeVCandy-4", "Gâteau donut"},{ "CakeVCandy-5", "Gâteau donut"},{ "CakeVCandy-6", "Gâteau donut"},
        { "CakeVCandy-7", "Cupcake"}, { "CakeVCandy-8", "Cupcake à la banane"}, { "CakeVCandy-9", "Cupcake au citron"},
        { "CakeVCandy-10", "Cupcake aux myrtilles"}, { "CakeVCandy-11", "Cupcake coloré"}, { "CakeVCandy-12", "Cupcake à la grenade"},
        { "CakeVCandy-13", "Cupcake"}, { "CakeVCandy-14", "Crème glacée"},{ "CakeVCandy-15", "Tarte au citron vert"}, { "CakeVCandy-16", "Salade de melon"},
        {"CakeVCandy-17", "Trifle"}, {"CakeVCandy-18", "Milkshake"}, {"CakeVCandy-19", "Parfait"}, {"CakeVCandy-20", "Sundae" },
        {"CandyBucket-0", "Barbe à papa"}, {"CandyBucket-1", "Barbe à papa"},
        {"CandyBucket-2", "Barbe à papa"}, {"CandyBucket-3", "Barbe à papa"}, {"CandyBucket-4", "Barbe à papa"},
        { "CatsTeddy-0", "Chat"}, { "CatsTeddy-1", "Chat"},
        { "CatsTeddy-2", "Chat"}, { "CatsTeddy-3", "Chat"}, { "CatsTeddy-4", "Chat"}, { "CatsTeddy-5", "Chat"}, { "CatsTeddy-6", "Chat"},
        { "CatsTeddy-7", "Chat"}, { "CatsTeddy-8", "Chat"}, { "CatsTeddy-9", "Chat"}, { "CatsTeddy-10", "Chat"},
        { "CircleTeddy-0", "Jouet rond"}, { "CircleTeddy-1", "Jouet rond"}, { "CircleTeddy-2", "Jouet rond"}, { "CircleTeddy-3", "Jouet rond"}, { "CircleTeddy-4", "Jouet rond"},
        { "CircleTeddy-5", "Jouet rond"}, { "CircleTeddy-6", "Jouet rond"}, { "CircleTeddy-7", "Jouet rond"},
        { "DolphinsTeddy-0", "Requins"}, { "DolphinsTeddy-1", "Requins"}, { "DolphinsTeddy-2", "Requins"},
        { "FruitsHTeddy-0", "Citron"}, { "FruitsHTeddy-1", "Jouet décoré"}, { "FruitsHTeddy-2", "Étoile"},
        { "FruitsHTeddy-3", "Pot"}, { "FruitsVTeddy-0", "Avocat"},
         { "FruitsVTeddy-1", "Poire"}, { "FruitsVTeddy-2", "Pomme rouge"}, { "FruitsVTeddy-3", "Pomme verte"},
         { "FruitsVTeddy-4", "Canard"}, { "FruitsVTeddy-5", "Balle"}, { "FruitsVTeddy-6", "Chaise"}, { "FruitsVTeddy-7", "Dé"} ,{ "FruitsVTeddy-8", "Poulpe"},
        { "FruitsVTeddy-9", "Voiture"}, { "FruitsVTeddy-10", "Tracteur"}, { "FruitsVTeddy-11", "Abeille"}, { "FruitsVTeddy-12", "Lapin"},
         { "FruitsVTeddy-13", "Poupée"}, { "FruitsVTeddy-14", "Poupée"}, { "FruitsVTeddy-15", "Poupée"}, { "FruitsVTeddy-16", "Fusée"}, { "FruitsVTeddy-17", "Robot"},
        { "FruitsVTeddy-18", "Ours"}, { "FruitsVTeddy-19", "Basketball"}, { "FruitsVTeddy-20", "Bicyclette"},
        { "SheepTeddy-0", "Mouton"}, { "SheepTeddy-1", "Mouton"},
        { "SheepTeddy-2", "Navire"}, { "SheepTeddy-3", "Bateau"}, { "SheepTeddy-4", "Poisson"}, { "SheepTeddy-5", "Dinosaure"}, { "SheepTeddy-6", "Cheval"},
        { "SheepTeddy-7", "Cheval à bascule"}, { "SheepTeddy-8", "Toboggan"},
        { "SweetCarton-0", "Biscuit"}, { "SweetCarton-1", "Biscuit"}, { "SweetCarton-2", "Biscuit"}, { "SweetCarton-3", "Biscuit"}, { "SweetCarton-4", "Biscuit"}, { "SweetCarton-5", "Biscuit"},
        { "SweetCarton-6", "Biscuit"}, { "SweetCarton-7", "Biscuit"}, { "SweetCarton-8", "Biscuit"}, { "SweetCarton-9", "Biscuit"},
        { "SweetCarton-10", "Biscuit"}, { "SweetCarton-11", "Biscuit"}, { "SweetCarton-12", "Biscuit"}, { "SweetCarton-13", "Biscuit"},
        { "SweetCarton-14", "Biscuit"}, { "Shelf-0", "Étagère en métal" },
        { "Shelf-1", "Étagère en bois" }, { "Shelf-2", "Étagère en plastique" },{ "Shelf-3", "Étagère à gâteaux en verre" },
        { "Shelf-4", "Étagère circulaire" },{ "Shelf-5", "Étagère double face"},{ "StorageShelf-0", "Étagère de rangement"},
        { "VendingMachine-0", "Distributeur automatique vert" }, { "VendingMachine-1", "Distributeur automatique noir" },
        { "VendingMachine-2", "Distributeur de boissons gazeuses" }, { "VendingMachine-3", "Distributeur de bonbons" }
    };
    /// <summary>
    /// Chosen when the locale string contains "German", the fifth test in GetItemName.
    /// </summary>
    Dictionary<string, string> ItemsNamesGerman = new Dictionary<string, string>()
    {
         { "BigCake-0", "Sahnekuchen"},{ "BigCake-1", "Bunter Kuchen"},{ "BigCake-2", "Dekorierter Kuchen"},
        { "BigCake-3", "Dunkler Schokoladenkuchen"},{ "BigCake-4", "Apfelkuchen" }, { "BigCake-5", "Schokoladenkuchen"},
        { "BigCake-6", "Karamellkuchen"},{ "BigCake-7", "Honigkuchen"},{ "BigCake-8", "Pfannkuchen"}, { "BigCake-9", "Sahne-Karamell-Kuchen"},
        { "CakeVCandy-0", "Cupcake"},{ "CakeVCandy-1", "Cupcake"},{ "CakeVCandy-2", "Cupcake"},
        { "CakeVCandy-3", "Donutkuchen"},{ "CakeVCandy-4", "Donutkuchen"},{ "CakeVCandy-5", "Donutkuchen"},{ "CakeVCandy-6", "Donutkuchen"},
        { "CakeVCandy-7", "Cupcake"}, { "CakeVCandy-8", "Bananen-Cupcake"}, { "CakeVCandy-9", "Zitronen-Cupcake"},
        { "CakeVCandy-10", "Blaubeer-Cupcake"}, { "CakeVCandy-11", "Bunter Cupcake"}, { "CakeVCandy-12", "Granatapfel-Cupcake"},
        { "CakeVCandy-13", "Cupcake"}, { "CakeVCandy-14", "Eiscreme"},{ "CakeVCandy-15", "Limettenkuchen"}, { "CakeVCandy-16", "Melonensalat"},
        {"CakeVCandy-17", "Trifle"}, {"CakeVCandy-18", "Milchshake"}, {"CakeVCandy-19", "Parfait"}, {"CakeVCandy-20", "Sundae" },
        {"CandyBucket-0", "Zuckerwatte"}, {"CandyBucket-1", "Zuckerwatte"},
        {"CandyBucket-2", "Zuckerwatte"}, {"CandyBucket-3", "Zuckerwatte"}, {"CandyBucket-4", "Zuckerwatte"},
        { "CatsTeddy-0", "Katze"}, { "CatsTeddy-1", "Katze"},
        { "CatsTeddy-2", "Katze"}, { "CatsTeddy-3", "Katze"}, { "CatsTeddy-4", "Katze"}, { "CatsTeddy-5", "Katze"}, { "CatsTeddy-6", "Katze"},
        { "CatsTeddy-7", "Katze"}, { "CatsTeddy-8", "Katze"}, { "CatsTeddy-9", "Katze"}, { "CatsTeddy-10", "Katze"},
        { "CircleTeddy-0", "Rundes Spielzeug"}, { "CircleTeddy-1", "Rundes Spielzeug"}, { "CircleTeddy-2", "Rundes Spielzeug"}, { "CircleTeddy-3", "Rundes Spielzeug"}, { "CircleTeddy-4", "Rundes Spielzeug"},
        { "CircleTeddy-5", "Rundes Spielzeug"}, { "CircleTeddy-6", "Rundes Spielzeug"}, { "CircleTeddy-7", "Rundes Spielzeug"},
        { "DolphinsTeddy-0", "Haie"}, { "DolphinsTeddy-1", "Haie"}, { "DolphinsTeddy-2", "Haie"},
        { "FruitsHTeddy-0", "Zitrone"}, { "FruitsHTeddy-1", "Verziertes Spielzeug"}, { "FruitsHTeddy-2", "Stern"},
        { "FruitsHTeddy-3", "Topf"}, { "FruitsVTeddy-0", "Avocado"},
         { "FruitsVTeddy-1", "Birne"}, { "FruitsVTeddy-2", "Roter Apfel"}, { "FruitsVTeddy-3", "Grüner Apfel"},
         { "FruitsVTeddy-4", "Ente"}, { "FruitsVTeddy-5", "Ball"}, { "FruitsVTeddy-6", "Stuhl"}, { "FruitsVTeddy-7", "Würfel"} ,{ "FruitsVTeddy-8", "Oktopus"},
        { "FruitsVTeddy-9", "Auto"}, { "FruitsVTeddy-10", "Traktor"}, { "FruitsVTeddy-11", "Biene"}, { "FruitsVTeddy-12", "Hase"},
         { "FruitsVTeddy-13", "Puppe"}, { "FruitsVTeddy-14", "Puppe"}, { "FruitsVTeddy-15", "Puppe"}, { "FruitsVTeddy-16", "Rakete"}, { "FruitsVTeddy-17", "Roboter"},
        { "FruitsVTeddy-18", "Bär"}, { "FruitsVTeddy-19", "Basketball"}, { "FruitsVTeddy-20", "Fahrrad"},
        { "SheepTeddy-0", "Schaf"}, { "SheepTeddy-1", "Schaf"},
        { "SheepTeddy-2", "Schiff"}, { "SheepTeddy-3", "Boot"}, { "SheepTeddy-4", "Fisch"}, { "SheepTeddy-5", "Dinosaurier"}, { "SheepTeddy-6", "Pferd"},
        { "SheepTeddy-7", "Schaukelpferd"}, { "SheepTeddy-8", "Rutsche"},
        { "SweetCarton-0", "Keks"}, { "SweetCarton-1", "Keks"}, { "SweetCarton-2", "Keks"}, { "SweetCarton-3", "Keks"}, { "SweetCarton-4", "Keks"}, { "SweetCarton-5", "Keks"},
        { "SweetCarton-6", "Keks"}, { "SweetCarton-7", "Keks"}, { "SweetCarton-8", "Keks"}, { "SweetCarton-9", "Keks"},
        { "SweetCarton-10", "Keks"}, { "SweetCarton-11", "Keks"}, { "SweetCarton-12", "Keks"}, { "SweetCarton-13", "Keks"},
        { "SweetCarton-14", "Keks"}, { "Shelf-0", "Metallregal" },
        { "Shelf-1", "Holzregal" }, { "Shelf-2", "Plastikregal" },{ "Shelf-3", "Glas-Kuchenregal" },
        { "Shelf-4", "Rundes Regal" },{ "Shelf-5", "Zweiseitiges Regal"},{ "StorageShelf-0", "Lagerregal"},
        { "VendingMachine-0", "Grüner Verkaufsautomat" }, { "VendingMachine-1", "Schwarzer Verkaufsautomat" },
        { "VendingMachine-2", "Soda-Getränkemaschine" }, { "VendingMachine-3", "Süßigkeiten-Automat" }
    };
    /// <summary>
    /// Chosen when the locale string contains "Russian", the ninth test, after Portuguese.
    /// </summary>
    Dictionary<string, string> ItemsNamesRussian = new Dictionary<string, string>()
    {
        { "BigCake-0", "Кремовый торт"},{ "BigCake-1", "Цветной торт"},{ "BigCake-2", "Украшенный торт"},
        { "BigCake-3", "Торт из темного шоколада" },{ "BigCake-4", "Яблочный торт"},{ "BigCake-5", "Шоколадный торт"},
        { "BigCake-6", "Карамельный торт"},{ "BigCake-7", "Медовый торт"},{ "BigCake-8", "Блин"}, { "BigCake-9", "Крем-карамельный торт" },
        { "CakeVCandy-0", "Кекс"},{ "CakeVCandy-1", "Кекс"},{ "CakeVCandy-2", "Кекс"},
        { "CakeVCandy-3", "Пончик торт"},{ "CakeVCandy-4", "Пончик торт"},{ "CakeVCandy-5", "Пончик торт"},{ "CakeVCandy-6", "Пончик торт"},
        { "CakeVCandy-7", "Кекс"}, { "CakeVCandy-8", "Банановый кекс"}, { "CakeVCandy-9", "Лимонный кекс"},
        { "CakeVCandy-10", "Черничный кекс"}, { "CakeVCandy-11", "Цветной кекс"}, { "CakeVCandy-12", "Гранатовый кекс"},
        { "CakeVCandy-13", "Кекс"}, { "CakeVCandy-14", "Мороженое"},{ "CakeVCandy-15", "Пирог с лаймом"}, { "CakeVCandy-16", "Салат из дыни"}, { "CakeVCandy-17", "Трайфл"},
        {"CakeVCandy-18", "Молочный коктейль"}, {"CakeVCandy-19", "Парфе"}, {"CakeVCandy-20", "Сандэй" },
        {"CandyBucket-0", "Сахарная вата"}, {"CandyBucket-1", "Сахарная вата"},
        {"CandyBucket-2", "Сахарная вата"}, {"CandyBucket-3", "Сахарная вата"}, {"CandyBucket-4", "Сахарная вата"},
        { "CatsTeddy-0", "Кошка"}, { "CatsTeddy-1", "Кошка"},
        { "CatsTeddy-2", "Кошка"}, { "CatsTeddy-3", "Кошка"}, { "CatsTeddy-4", "Кошка"}, { "CatsTeddy-5", "Кошка"}, { "CatsTeddy-6", "Кошка"},
        { "CatsTeddy-7", "Кошка"}, { "CatsTeddy-8", "Кошка"}, { "CatsTeddy-9", "Кошка"}, { "CatsTeddy-10", "Кошка"},
        { "CircleTeddy-0", "Круглая игрушка"}, { "CircleTeddy-1", "Круглая игрушка"}, { "CircleTeddy-2", "Круглая игрушка"}, { "CircleTeddy-3", "Круглая игрушка"}, { "CircleTeddy-4", "Круглая игрушка"},
        { "CircleTeddy-5", "Круглая игрушка"}, { "CircleTeddy-6", "Круглая игрушка"}, { "CircleTeddy-7", "Круглая игрушка"},
        { "DolphinsTeddy-0", "Акулы"}, { "DolphinsTeddy-1", "Акулы"}, { "DolphinsTeddy-2", "Акулы"},
        { "FruitsHTeddy-0", "Лимон"}, { "FruitsHTeddy-1", "Украшенная игрушка"}, { "FruitsHTeddy-2", "Звезда"},
        { "FruitsHTeddy-3", "Горшок"}, { "FruitsVTeddy-0", "Авокадо"},
         { "FruitsVTeddy-1", "Груша"}, { "FruitsVTeddy-2", "Красное яблоко"}, { "FruitsVTeddy-3", "Зеленое яблоко"},
         { "FruitsVTeddy-4", "Утка"}, { "FruitsVTeddy-5", "Мяч"}, { "FruitsVTeddy-6", "Стул"}, { "FruitsVTeddy-7", "Игральная кость"} ,{ "FruitsVTeddy-8", "Осьминог"},
        { "FruitsVTeddy-9", "Машина"}, { "FruitsVTeddy-10", "Трактор"}, { "FruitsVTeddy-11", "Пчела"}, { "FruitsVTeddy-12", "Кролик"},
         { "FruitsVTeddy-13", "Кукла"}, { "FruitsVTeddy-14", "Кукла"}, { "FruitsVTeddy-15", "Кукла"}, { "FruitsVTeddy-16", "Ракета"}, { "FruitsVTeddy-17", "Робот"},
        { "FruitsVTeddy-18", "Медведь"}, { "FruitsVTeddy-19", "Баскетбольный мяч"}, { "FruitsVTeddy-20", "Велосипед"},
         { "SheepTeddy-0", "Овца"}, { "SheepTeddy-1", "Овца"},
         { "SheepTeddy-2", "Корабль"}, { "SheepTeddy-3", "Лодка"}, { "SheepTeddy-4", "Рыба"}, { "SheepTeddy-5", "Динозавр"}, { "SheepTeddy-6", "Лошадь"},
         { "SheepTeddy-7", "Качалка"}, { "SheepTeddy-8", "Горка"},
        { "SweetCarton-0", "Бисквит"}, { "SweetCarton-1", "Бисквит"}, { "SweetCarton-2", "Бисквит"}, { "SweetCarton-3", "Бисквит"}, { "SweetCarton-4", "Бисквит"},
        { "SweetCarton-5", "Бисквит"}, { "SweetCarton-6", "Бисквит"}, { "SweetCarton-7", "Бисквит"},
        { "SweetCarton-8", "Бисквит"}, { "SweetCarton-9", "Бисквит"}, { "SweetCarton-10", "Бисквит"}, { "SweetCarton-11", "Бисквит"},
        { "SweetCarton-12", "Бисквит"}, { "SweetCarton-13", "Бисквит"}, { "SweetCarton-14", "Бисквит"}, { "Shelf-0", "Металлическая полка" },
        { "Shelf-1", "Деревянная полка" }, { "Shelf-2", "Пластиковая полка" },{ "Shelf-3", "Стеклянная полка для тортов" },
        { "Shelf-4", "Круглая полка" },{ "Shelf-5", "Двусторонняя полка"},{ "StorageShelf-0", "Полка для хранения"},
        { "VendingMachine-0", "Зеленый торговый автомат" }, { "VendingMachine-1", "Черный торговый автомат" },
        { "VendingMachine-2", "Автомат для газированных напитков" }, { "VendingMachine-3", "Автомат для продажи конфет" }
    };
    /// <summary>
    /// Chosen for any locale whose string contains "Chinese", the tenth test; because this is a
    /// substring match, every Chinese variant shares this one table.
    /// </summary>
    Dictionary<string, string> ItemsNamesChinese = new Dictionary<string, string>()
    {
         { "BigCake-0", "奶油蛋糕"},{ "BigCake-1", "彩色蛋糕"},{ "BigCake-2", "装饰蛋糕"},
        { "BigCake-3", "黑巧克力蛋糕"},{ "BigCake-4", "苹果蛋糕" }, { "BigCake-5", "巧克力蛋糕"},
        { "BigCake-6", "焦糖蛋糕"},{ "BigCake-7", "蜂蜜蛋糕"},{ "BigCake-8", "煎饼"}, { "BigCake-9", "奶油焦糖蛋糕"},
        { "CakeVCandy-0", "杯子蛋糕"},{ "CakeVCandy-1", "杯子蛋糕"},{ "CakeVCandy-2", "杯子蛋糕"},
        { "CakeVCandy-3", "甜甜圈蛋糕"},{ "CakeVCandy-4", "甜甜圈蛋糕"},{ "CakeVCandy-5", "甜甜圈蛋糕"},{ "CakeVCandy-6", "甜甜圈蛋糕"},
        { "CakeVCandy-7", "杯子蛋糕"}, { "CakeVCandy-8", "香蕉杯子蛋糕"}, { "CakeVCandy-9", "柠檬杯子蛋糕"},
        { "CakeVCandy-10", "蓝莓杯子蛋糕"}, { "CakeVCandy-11", "彩色杯子蛋糕"}, { "CakeVCandy-12", "石榴杯子蛋糕"},
        { "CakeVCandy-13", "杯子蛋糕"}, { "CakeVCandy-14", "冰淇淋"},{ "CakeVCandy-15", "酸橙派"}, { "CakeVCandy-16", "甜瓜沙拉"},
        {"CakeVCandy-17", "松糕"}, {"CakeVCandy-18", "奶昔"}, {"CakeVCandy-19", "芭菲"}, {"CakeVCandy-20", "圣代" },
        {"CandyBucket-0", "棉花糖"}, {"CandyBucket-1", "棉花糖"},
        {"CandyBucket-2", "棉花糖"}, {"CandyBucket-3", "棉花糖"}, {"CandyBucket-4", "棉花糖"},
        { "CatsTeddy-0", "猫"}, { "CatsTeddy-1", "猫"},
        { "CatsTeddy-2", "猫"}, { "CatsTeddy-3", "猫"}, { "CatsTeddy-4", "猫"}, { "CatsTeddy-5", "猫"}, { "CatsTeddy-6", "猫"},
        { "CatsTeddy-7", "猫"}, { "CatsTeddy-8", "猫"}, { "CatsTeddy-9", "猫"}, { "CatsTeddy-10", "猫"},
        { "CircleTeddy-0", "圆形玩具"}, { "CircleTeddy-1", "圆形玩具"}, { "CircleTeddy-2", "圆形玩具"}, { "CircleTeddy-3", "圆形玩具"}, { "CircleTeddy-4", "圆形玩具"},
        { "CircleTeddy-5", "圆形玩具"}, { "CircleTeddy-6", "圆形玩具"}, { "CircleTeddy-7", "圆形玩具"},
        { "DolphinsTeddy-0", "鲨鱼"}, { "DolphinsTeddy-1", "鲨鱼"}, { "DolphinsTeddy-2", "鲨鱼"},
        { "FruitsHTeddy-0", "柠檬"}, { "FruitsHTeddy-1", "装饰玩具"}, { "FruitsHTeddy-2", "星星"},
        { "FruitsHTeddy-3", "锅"}, { "FruitsVTeddy-0", "鳄梨"},
         { "FruitsVTeddy-1", "梨"}, { "FruitsVTeddy-2", "红苹果"}, { "FruitsVTeddy-3", "青苹果"},
         { "FruitsVTeddy-4", "鸭子"}, { "FruitsVTeddy-5", "球"}, { "FruitsVTeddy-6", "椅子"}, { "FruitsVTeddy-7", "骰子"} ,{ "FruitsVTeddy-8", "章鱼"},
        { "FruitsVTeddy-9", "车"}, { "FruitsVTeddy-10", "拖拉机"}, { "FruitsVTeddy-11", "蜜蜂"}, { "FruitsVTeddy-12", "兔子"},
         { "FruitsVTeddy-13", "娃娃"}, { "FruitsVTeddy-14", "娃娃"}, { "FruitsVTeddy-15", "娃娃"}, { "FruitsVTeddy-16", "火箭"}, { "FruitsVTeddy-17", "机器人"},
        { "FruitsVTeddy-18", "熊"}, { "FruitsVTeddy-19", "篮球"}, { "FruitsVTeddy-20", "自行车"},
        { "SheepTeddy-0", "羊"}, { "SheepTeddy-1", "羊"},
        { "SheepTeddy-2", "船"}, { "SheepTeddy-3", "船"}, { "SheepTeddy-4", "鱼"}, { "SheepTeddy-5", "恐龙"}, { "SheepTeddy-6", "马"},
        { "SheepTeddy-7", "摇马"}, { "SheepTeddy-8", "滑梯"},
        { "SweetCarton-0", "饼干"}, { "SweetCarton-1", "饼干"}, { "SweetCarton-2", "饼干"}, { "SweetCarton-3", "饼干"}, { "SweetCarton-4", "饼干"},
        { "SweetCarton-5", "饼干"}, { "SweetCarton-6", "饼干"}, { "SweetCarton-7", "饼干"},
        { "SweetCarton-8", "饼干"}, { "SweetCarton-9", "饼干"}, { "SweetCarton-10", "饼干"}, { "SweetCarton-11", "饼干"},
        { "SweetCarton-12", "饼干"}, { "SweetCarton-13", "饼干"}, { "SweetCarton-14", "饼干"}, { "Shelf-0", "金属架" },
        { "Shelf-1", "木架" }, { "Shelf-2", "塑料架" },{ "Shelf-3", "玻璃蛋糕架" },
        { "Shelf-4", "圆形架" },{ "Shelf-5", "双面架"},{ "StorageShelf-0", "储物架"},
        { "VendingMachine-0", "绿色自动售货机" }, { "VendingMachine-1", "黑色自动售货机" },
        { "VendingMachine-2", "汽水自动售货机" }, { "VendingMachine-3", "糖果自动售货机" }
    };
    /// <summary>
    /// Chosen when the locale string contains "Dutch", the third test, after English and Italian.
    /// </summary>
    Dictionary<string, string> ItemsNamesDutch = new Dictionary<string, string>()
    {
         { "BigCake-0", "Slagroomtaart"},{ "BigCake-1", "Gekleurde taart"},{ "BigCake-2", "Versierde taart"},
        { "BigCake-3", "Donkere chocoladetaart"},{ "BigCake-4", "Appeltaart" }, { "BigCake-5", "Chocoladetaart"},
        { "BigCake-6", "Karameltaart"},{ "BigCake-7", "Honingtaart"},{ "BigCake-8", "Pannenkoek"}, { "BigCake-9", "Slagroom-karameltaart"},
        { "CakeVCandy-0", "Cupcake"},{ "CakeVCandy-1", "Cupcake"},{ "CakeVCandy-2", "Cupcake"},
        { "CakeVCandy-3", "Donuttaart"},{ "CakeVCandy-4", "Donuttaart"},{ "CakeVCandy-5", "Donuttaart"},{ "CakeVCandy-6", "Donuttaart"},
        { "CakeVCandy-7", "Cupcake"}, { "CakeVCandy-8", "Bananencupcake"}, { "CakeVCandy-9", "Citroencupcake"},
        { "CakeVCandy-10", "Bosbessencupcake"}, { "CakeVCandy-11", "Gekleurde cupcake"}, { "CakeVCandy-12", "Granaatappelcupcake"},
        { "CakeVCandy-13", "Cupcake"}, { "CakeVCandy-14", "IJs"},{ "CakeVCandy-15", "Limoentaart"}, { "CakeVCandy-16", "Meloensalade"},
        {"CakeVCandy-17", "Trifle"}, {"CakeVCandy-18", "Milkshake"}, {"CakeVCandy-19", "Parfait"}, {"CakeVCandy-20", "Sundae" },
        {"CandyBucket-0", "Suikerspin"}, {"CandyBucket-1", "Suikerspin"},
        {"CandyBucket-2", "Suikerspin"}, {"CandyBucket-3", "Suikerspin"}, {"CandyBucket-4", "Suikerspin"},
        { "CatsTeddy-0", "Kat"}, { "CatsTeddy-1", "Kat"},
        { "CatsTeddy-2", "Kat"}, { "CatsTeddy-3", "Kat"}, { "CatsTeddy-4", "Kat"}, { "CatsTeddy-5", "Kat"}, { "CatsTeddy-6", "Kat"},
        { "CatsTeddy-7", "Kat"}, { "CatsTeddy-8", "Kat"}, { "CatsTeddy-9", "Kat"}, { "CatsTeddy-10", "Kat"},
        { "CircleTeddy-0", "Rond speeltje"}, { "CircleTeddy-1", "Rond speeltje"}, { "CircleTeddy-2", "Rond speeltje"}, { "CircleTeddy-3", "Rond speeltje"}, { "CircleTeddy-4", "Rond speeltje"},
        { "CircleTeddy-5", "Rond speeltje"}, { "CircleTeddy-6", "Rond speeltje"}, { "CircleTeddy-7", "Rond speeltje"},
        { "DolphinsTeddy-0", "Haaien"}, { "DolphinsTeddy-1", "Haaien"}, { "DolphinsTeddy-2", "Haaien"},
        { "FruitsHTeddy-0", "Citroen"}, { "FruitsHTeddy-1", "Versierd speelgoed"}, { "FruitsHTeddy-2", "Ster"},
        { "FruitsHTeddy-3", "Pot"}, { "FruitsVTeddy-0", "Avocado"},
         { "FruitsVTeddy-1", "Peer"}, { "FruitsVTeddy-2", "Rode appel"}, { "FruitsVTeddy-3", "Groene appel"},
         { "FruitsVTeddy-4", "Eend"}, { "FruitsVTeddy-5", "Bal"}, { "FruitsVTeddy-6", "Stoel"}, { "FruitsVTeddy-7", "Dobbelsteen"} ,{ "FruitsVTeddy-8", "Octopus"},
        { "FruitsVTeddy-9", "Auto"}, { "FruitsVTeddy-10", "Tractor"}, { "FruitsVTeddy-11", "Bij"}, { "FruitsVTeddy-12", "Konijn"},
         { "FruitsVTeddy-13", "Pop"}, { "FruitsVTeddy-14", "Pop"}, { "FruitsVTeddy-15", "Pop"}, { "FruitsVTeddy-16", "Raket"}, { "FruitsVTeddy-17", "Robot"},
        { "FruitsVTeddy-18", "Beer"}, { "FruitsVTeddy-19", "Basketbal"}, { "FruitsVTeddy-20", "Fiets"},
        { "SheepTeddy-0", "Schaap"}, { "SheepTeddy-1", "Schaap"},
        { "SheepTeddy-2", "Schip"}, { "SheepTeddy-3", "Boot"}, { "SheepTeddy-4", "Vis"}, { "SheepTeddy-5", "Dinosaurus"}, { "SheepTeddy-6", "Paard"},
        { "SheepTeddy-7", "Schommelpaard"}, { "SheepTeddy-8", "Glijbaan"},
        { "SweetCarton-0", "Koekje"}, { "SweetCarton-1", "Koekje"}, { "SweetCarton-2", "Koekje"}, { "SweetCarton-3", "Koekje"}, { "SweetCarton-4", "Koekje"},
        { "SweetCarton-5", "Koekje"}, { "SweetCarton-6", "Koekje"}, { "SweetCarton-7", "Koekje"},
        { "SweetCarton-8", "Koekje"}, { "SweetCarton-9", "Koekje"}, { "SweetCarton-10", "Koekje"}, { "SweetCarton-11", "Koekje"},
        { "SweetCarton-12", "Koekje"}, { "SweetCarton-13", "Koekje"}, { "SweetCarton-14", "Koekje"}, { "Shelf-0", "Metalen plank" },
        { "Shelf-1", "Houten plank" }, { "Shelf-2", "Plastic plank" },{ "Shelf-3", "Glazen taartplank" },
        { "Shelf-4", "Ronde plank" },
        { "StorageShelf-0", "Opbergrek"},
        { "VendingMachine-0", "Groene automaat" }, { "VendingMachine-1", "Zwarte automaat" },
        { "VendingMachine-2", "Frisdrankautomaat" }, { "VendingMachine-3", "Snoepautomaat" }
    };
    /// <summary>
    /// Chosen when the locale string contains "Italian", the second test, checked right after
    /// English.
    /// </summary>
    Dictionary<string, string> ItemsNamesItalian = new Dictionary<string, string>()
    {
        { "BigCake-0", "Torta alla crema"},{ "BigCake-1", "Torta colorata"},{ "BigCake-2", "Torta decorata"},
        { "BigCake-3", "Torta al cioccolato fondente" },{ "BigCake-4", "Torta di mele"},{ "BigCake-5", "Torta al cioccolato"},
        { "BigCake-6", "Torta al caramello"},{ "BigCake-7", "Torta al miele"},{ "BigCake-8", "Pancake"}, { "BigCake-9", "Torta alla crema al caramello"},
        { "CakeVCandy-0", "Cupcake"},{ "CakeVCandy-1", "Cupcake"},{ "CakeVCandy-2", "Cupcake"},
        { "CakeVCandy-3", "Torta donut"},{ "CakeVCandy-4", "Torta donut"},{ "CakeVCandy-5", "Torta donut"},{ "CakeVCandy-6", "Torta donut"},
        { "CakeVCandy-7", "Cupcake"}, { "CakeVCandy-8", "Cupcake alla banana"}, { "CakeVCandy-9", "Cupcake al limone"},
        { "CakeVCandy-10", "Cupcake ai mirtilli"}, { "CakeVCandy-11", "Cupcake colorato"}, { "CakeVCandy-12", "Cupcake al melograno"},
        { "CakeVCandy-13", "Cupcake"}, { "CakeVCandy-14", "Gelato"},{ "CakeVCandy-15", "Torta al lime"}, { "CakeVCandy-16", "Insalata di melone"},
        {"CakeVCandy-17", "Trifle"}, {"CakeVCandy-18", "Frullato"}, {"CakeVCandy-19", "Parfait"}, {"CakeVCandy-20", "Sundae" },
        {"CandyBucket-0", "Zucchero filato"}, {"CandyBucket-1", "Zucchero filato"},
        {"CandyBucket-2", "Zucchero filato"}, {"CandyBucket-3", "Zucchero filato"}, {"CandyBucket-4", "Zucchero filato"},
        { "CatsTeddy-0", "Gatto"}, { "CatsTeddy-1", "Gatto"},
        { "CatsTeddy-2", "Gatto"}, { "CatsTeddy-3", "Gatto"}, { "CatsTeddy-4", "Gatto"}, { "CatsTeddy-5", "Gatto"}, { "CatsTeddy-6", "Gatto"},
        { "CatsTeddy-7", "Gatto"}, { "CatsTeddy-8", "Gatto"}, { "CatsTeddy-9", "Gatto"}, { "CatsTeddy-10", "Gatto"},
        { "CircleTeddy-0", "Giocattolo rotondo"}, { "CircleTeddy-1", "Giocattolo rotondo"}, { "CircleTeddy-2", "Giocattolo rotondo"}, { "CircleTeddy-3", "Giocattolo rotondo"}, { "CircleTeddy-4", "Giocattolo rotondo"},
        { "CircleTeddy-5", "Giocattolo rotondo"}, { "CircleTeddy-6", "Giocattolo rotondo"}, { "CircleTeddy-7", "Giocattolo rotondo"},
        { "DolphinsTeddy-0", "Squali"}, { "DolphinsTeddy-1", "Squali"}, { "DolphinsTeddy-2", "Squali"},
        { "FruitsHTeddy-0", "Limone"}, { "FruitsHTeddy-1", "Giocattolo decorato"}, { "FruitsHTeddy-2", "Stella"},
        { "FruitsHTeddy-3", "Pentola"}, { "FruitsVTeddy-0", "Avocado"},
         { "FruitsVTeddy-1", "Pera"}, { "FruitsVTeddy-2", "Mela rossa"}, { "FruitsVTeddy-3", "Mela verde"},
         { "FruitsVTeddy-4", "Anatra"}, { "FruitsVTeddy-5", "Palla"}, { "FruitsVTeddy-6", "Sedia"}, { "FruitsVTeddy-7", "Dado"} ,{ "FruitsVTeddy-8", "Polpo"},
        { "FruitsVTeddy-9", "Auto"}, { "FruitsVTeddy-10", "Trattore"}, { "FruitsVTeddy-11", "Ape"}, { "FruitsVTeddy-12", "Coniglio"},
         { "FruitsVTeddy-13", "Bambola"}, { "FruitsVTeddy-14", "Bambola"}, { "FruitsVTeddy-15", "Bambola"}, { "FruitsVTeddy-16", "Razzo"}, { "FruitsVTeddy-17", "Robot"},
        { "FruitsVTeddy-18", "Orso"}, { "FruitsVTeddy-19", "Pallacanestro"}, { "FruitsVTeddy-20", "Bicicletta"},
        { "SheepTeddy-0", "Pecora"}, { "SheepTeddy-1", "Pecora"},
        { "SheepTeddy-2", "Nave"}, { "SheepTeddy-3", "Barca"}, { "SheepTeddy-4", "Pesce"}, { "SheepTeddy-5", "Dinosauro"}, { "SheepTeddy-6", "Cavallo"},
        { "SheepTeddy-7", "Cavallo a dondolo"}, { "SheepTeddy-8", "Scivolo"},
        { "SweetCarton-0", "Biscotto"}, { "SweetCarton-1", "Biscotto"}, { "SweetCarton-2", "Biscotto"}, { "SweetCarton-3", "Biscotto"}, { "SweetCarton-4", "Biscotto"}, { "SweetCarton-5", "Biscotto"},
        { "SweetCarton-6", "Biscotto"}, { "SweetCarton-7", "Biscotto"}, { "SweetCarton-8", "Biscotto"}, { "SweetCarton-9", "Biscotto"},
        { "SweetCarton-10", "Biscotto"}, { "SweetCarton-11", "Biscotto"}, { "SweetCarton-12", "Biscotto"}, { "SweetCarton-13", "Biscotto"},
        { "SweetCarton-14", "Biscotto"}, { "Shelf-0", "Scaffale di metallo" },
        { "Shelf-1", "Scaffale di legno" }, { "Shelf-2", "Scaffale di plastica" },{ "Shelf-3", "Scaffale per torte di vetro" },
        { "Shelf-4", "Scaffale circolare" },{ "Shelf-5", "Scaffale a doppia faccia"},{ "StorageShelf-0", "Scaffale di stoccaggio"},
        { "VendingMachine-0", "Distributore automatico verde" }, { "VendingMachine-1", "Distributore automatico nero" },
        { "VendingMachine-2", "Distributore automatico di bevande gassate" }, { "VendingMachine-3", "Distributore automatico di caramelle" }
    };
    /// <summary>
    /// Chosen when the locale string contains "Spanish", the eleventh test.
    /// </summary>
    Dictionary<string, string> ItemsNamesSpanish = new Dictionary<string, string>()
    {
        { "BigCake-0", "Pastel de crema"},{ "BigCake-1", "Pastel de colores"},{ "BigCake-2", "Pastel decorado"},
        { "BigCake-3", "Pastel de chocolate oscuro" },{ "BigCake-4", "Pastel de manzana"},{ "BigCake-5", "Pastel de chocolate"},
        { "BigCake-6", "Pastel de caramelo"},{ "BigCake-7", "Pastel de miel"},{ "BigCake-8", "Panqueque"}, { "BigCake-9", "Pastel de crema y caramelo"},
        { "CakeVCandy-0", "Magdalena"},{ "CakeVCandy-1", "Magdalena"},{ "CakeVCandy-2", "Magdalena"},
        { "CakeVCandy-3", "Pastel donut"},{ "CakeVCandy-4", "Pastel donut"},{ "CakeVCandy-5", "Pastel donut"},{ "CakeVCandy-6", "Pastel donut"},
        { "CakeVCandy-7", "Magdalena"}, { "CakeVCandy-8", "Magdalena de plátano"}, { "CakeVCandy-9", "Magdalena de limón"},
        { "CakeVCandy-10", "Magdalena de arándanos"}, { "CakeVCandy-11", "Magdalena colorida"}, { "CakeVCandy-12", "Magdalena de granada"},
        { "CakeVCandy-13", "Magdalena"}, { "CakeVCandy-14", "Helado"},{ "CakeVCandy-15", "Tarta de lima"}, { "CakeVCandy-16", "Ensalada de melón"},
        {"CakeVCandy-17", "Trifle"}, {"CakeVCandy-18", "Batido"}, {"CakeVCandy-19", "Parfait"}, {"CakeVCandy-20", "Sundae" },
        {"CandyBucket-0", "Algodón de azúcar"}, {"CandyBucket-1", "Algodón de azúcar"},
        {"CandyBucket-2", "Algodón de azúcar"}, {"CandyBucket-3", "Algodón de azúcar"}, {"CandyBucket-4", "Algodón de azúcar"},
        { "CatsTeddy-0", "Gato"}, { "CatsTeddy-1", "Gato"},
        { "CatsTeddy-2", "Gato"}, { "CatsTeddy-3", "Gato"}, { "CatsTeddy-4", "Gato"}, { "CatsTeddy-5", "Gato"}, { "CatsTeddy-6", "Gato"},
        { "CatsTeddy-7", "Gato"}, { "CatsTeddy-8", "Gato"}, { "CatsTeddy-9", "Gato"}, { "CatsTeddy-10", "Gato"},
        { "CircleTeddy-0", "Juguete redondo"}, { "CircleTeddy-1", "Juguete redondo"}, { "CircleTeddy-2", "Juguete redondo"}, { "CircleTeddy-3", "Juguete redondo"}, { "CircleTeddy-4", "Juguete redondo"},
        { "CircleTeddy-5", "Juguete redondo"}, { "CircleTeddy-6", "Juguete redondo"}, { "CircleTeddy-7", "Juguete redondo"},
        { "DolphinsTeddy-0", "Tiburones"}, { "DolphinsTeddy-1", "Tiburones"}, { "DolphinsTeddy-2", "Tiburones"},
        { "FruitsHTeddy-0", "Limón"}, { "FruitsHTeddy-1", "Juguete decorado"}, { "FruitsHTeddy-2", "Estrella"},
        { "FruitsHTeddy-3", "Olla"}, { "FruitsVTeddy-0", "Aguacate"},
         { "FruitsVTeddy-1", "Pera"}, { "FruitsVTeddy-2", "Manzana roja"}, { "FruitsVTeddy-3", "Manzana verde"},
         { "FruitsVTeddy-4", "Pato"}, { "FruitsVTeddy-5", "Pelota"}, { "FruitsVTeddy-6", "Silla"}, { "FruitsVTeddy-7", "Dado"} ,{ "FruitsVTeddy-8", "Pulpo"},
        { "FruitsVTeddy-9", "Carro"}, { "FruitsVTeddy-10", "Tractor"}, { "FruitsVTeddy-11", "Abeja"}, { "FruitsVTeddy-12", "Conejo"},
         { "FruitsVTeddy-13", "Muñeca"}, { "FruitsVTeddy-14", "Muñeca"}, { "FruitsVTeddy-15", "Muñeca"}, { "FruitsVTeddy-16", "Cohete"}, { "FruitsVTeddy-17", "Robot"},
        { "FruitsVTeddy-18", "Oso"}, { "FruitsVTeddy-19", "Baloncesto"}, { "FruitsVTeddy-20", "Bicicleta"},
        { "SheepTeddy-0", "Oveja"}, { "SheepTeddy-1", "Oveja"},
        { "SheepTeddy-2", "Barco"}, { "SheepTeddy-3", "Bote"}, { "SheepTeddy-4", "Pez"}, { "SheepTeddy-5", "Dinosaurio"}, { "SheepTeddy-6", "Caballo"},
        { "SheepTeddy-7", "Caballito de madera"}, { "SheepTeddy-8", "Tobogán"},
        { "SweetCarton-0", "Galleta"}, { "SweetCarton-1", "Galleta"}, { "SweetCarton-2", "Galleta"}, { "SweetCarton-3", "Galleta"}, { "SweetCarton-4", "Galleta"}, { "SweetCarton-5", "Galleta"},
        { "SweetCarton-6", "Galleta"}, { "SweetCarton-7", "Galleta"}, { "SweetCarton-8", "Galleta"}, { "SweetCarton-9", "Galleta"},
        { "SweetCarton-10", "Galleta"}, { "SweetCarton-11", "Galleta"}, { "SweetCarton-12", "Galleta"}, { "SweetCarton-13", "Galleta"},
        { "SweetCarton-14", "Galleta"}, { "Shelf-0", "Estantería de metal" },
        { "Shelf-1", "Estantería de madera" }, { "Shelf-2", "Estantería de plástico" },{ "Shelf-3", "Estantería de vidrio para pasteles" },
        { "Shelf-4", "Estantería circular" },{ "Shelf-5", "Estantería de doble cara"},{ "StorageShelf-0", "Estantería de almacenamiento"},
        { "VendingMachine-0", "Máquina expendedora verde" }, { "VendingMachine-1", "Máquina expendedora negra" },
        { "VendingMachine-2", "Máquina expendedora de bebidas gaseosas" }, { "VendingMachine-3", "Máquina expendedora de dulces" }
    };
    /// <summary>
    /// Chosen when the locale string contains "Portuguese", the eighth test.
    /// </summary>
    Dictionary<string, string> ItemsNamesPortuguese = new Dictionary<string, string>()
    {
        { "BigCake-0", "Bolo de creme"},{ "BigCake-1", "Bolo colorido"},{ "BigCake-2", "Bolo decorado"},
        { "BigCake-3", "Bolo de chocolate escuro" },{ "BigCake-4", "Bolo de maçã"},{ "BigCake-5", "Bolo de chocolate"},
        { "BigCake-6", "Bolo de caramelo"},{ "BigCake-7", "Bolo de mel"},{ "BigCake-8", "Panqueca"}, { "BigCake-9", "Bolo de creme de caramelo"},
        { "CakeVCandy-0", "Cupcake"},{ "CakeVCandy-1", "Cupcake"},{ "CakeVCandy-2", "Cupcake"},
        { "CakeVCandy-3", "Bolo rosquinha"},{ "CakeVCandy-4", "Bolo rosquinha"},{ "CakeVCandy-5", "Bolo rosquinha"},{ "CakeVCandy-6", "Bolo rosquinha"},
        { "CakeVCandy-7", "Cupcake"}, { "CakeVCandy-8", "Cupcake de banana"}, { "CakeVCandy-9", "Cupcake de limão"},
        { "CakeVCandy-10", "Cupcake de mirtilo"}, { "CakeVCandy-11", "Cupcake colorido"}, { "CakeVCandy-12", "Cupcake de romã"},
        { "CakeVCandy-13", "Cupcake"}, { "CakeVCandy-14", "Sorvete"},{ "CakeVCandy-15", "Torta de limão"}, { "CakeVCandy-16", "Salada de melão"},
        {"CakeVCandy-17", "Trifle"}, {"CakeVCandy-18", "Milkshake"}, {"CakeVCandy-19", "Parfait"}, {"CakeVCandy-20", "Sundae" },
        {"CandyBucket-0", "Algodao doce"}, {"CandyBucket-1", "Algodao doce"},
        {"CandyBucket-2", "Algodao doce"}, {"CandyBucket-3", "Algodao doce"}, {"CandyBucket-4", "Algodao doce"},
        { "CatsTeddy-0", "Gato"}, { "CatsTeddy-1", "Gato"},
        { "CatsTeddy-2", "Gato"}, { "CatsTeddy-3", "Gato"}, { "CatsTeddy-4", "Gato"}, { "CatsTeddy-5", "Gato"}, { "CatsTeddy-6", "Gato"},
        { "CatsTeddy-7", "Gato"}, { "CatsTeddy-8", "Gato"}, { "CatsTeddy-9", "Gato"}, { "CatsTeddy-10", "Gato"},
        { "CircleTeddy-0", "Brinquedo redondo"}, { "CircleTeddy-1", "Brinquedo redondo"}, { "CircleTeddy-2", "Brinquedo redondo"}, { "CircleTeddy-3", "Brinquedo redondo"}, { "CircleTeddy-4", "Brinquedo redondo"},
        { "CircleTeddy-5", "Brinquedo redondo"}, { "CircleTeddy-6", "Brinquedo redondo"}, { "CircleTeddy-7", "Brinquedo redondo"},
        { "DolphinsTeddy-0", "Tubarões"}, { "DolphinsTeddy-1", "Tubarões"}, { "DolphinsTeddy-2", "Tubarões"},
        { "FruitsHTeddy-0", "Limao"}, { "FruitsHTeddy-1", "Brinquedo decorado"}, { "FruitsHTeddy-2", "Estrela"},
        { "FruitsHTeddy-3", "Panela"}, { "FruitsVTeddy-0", "Abacate"},
         { "FruitsVTeddy-1", "Pera"}, { "FruitsVTeddy-2", "Maçã vermelha"}, { "FruitsVTeddy-3", "Maçã verde"},
         { "FruitsVTeddy-4", "Pato"}, { "FruitsVTeddy-5", "Bola"}, { "FruitsVTeddy-6", "Cadeira"}, { "FruitsVTeddy-7", "Dado"} ,{ "FruitsVTeddy-8", "Polvo"},
        { "FruitsVTeddy-9", "Carro"}, { "FruitsVTeddy-10", "Trator"}, { "FruitsVTeddy-11", "Abelha"}, { "FruitsVTeddy-12", "Coelho"},
         { "FruitsVTeddy-13", "Boneca"}, { "FruitsVTeddy-14", "Boneca"}, { "FruitsVTeddy-15", "Boneca"}, { "FruitsVTeddy-16", "Foguete"}, { "FruitsVTeddy-17", "Robô"},
        { "FruitsVTeddy-18", "Urso"}, { "FruitsVTeddy-19", "Basquetebol"}, { "FruitsVTeddy-20", "Bicicleta"},
        { "SheepTeddy-0", "Ovelha"}, { "SheepTeddy-1", "Ovelha"},
        { "SheepTeddy-2", "Navio"}, { "SheepTeddy-3", "Barco"}, { "SheepTeddy-4", "Peixe"}, { "SheepTeddy-5", "Dinossauro"}, { "SheepTeddy-6", "Cavalo"},
        { "SheepTeddy-7", "Cavalo de balanço"}, { "SheepTeddy-8", "Escorregador"},
        { "SweetCarton-0", "Biscoito"}, { "SweetCarton-1", "Biscoito"}, { "SweetCarton-2", "Biscoito"}, { "SweetCarton-3", "Biscoito"}, { "SweetCarton-4", "Biscoito"}, { "SweetCarton-5", "Biscoito"},
        { "SweetCarton-6", "Biscoito"}, { "SweetCarton-7", "Biscoito"}, { "SweetCarton-8", "Biscoito"}, { "SweetCarton-9", "Biscoito"},
        { "SweetCarton-10", "Biscoito"}, { "SweetCarton-11", "Biscoito"}, { "SweetCarton-12", "Biscoito"}, { "SweetCarton-13", "Biscoito"},
        { "SweetCarton-14", "Biscoito"}, { "Shelf-0", "Prateleira de metal" },
        { "Shelf-1", "Prateleira de madeira" }, { "Shelf-2", "Prateleira de plástico" },{ "Shelf-3", "Prateleira de vidro para bolos" },
        { "Shelf-4", "Prateleira circular" },{ "Shelf-5", "Prateleira dupla face"},{ "StorageShelf-0", "Prateleira de armazenamento"},
        { "VendingMachine-0", "Máquina de venda verde" }, { "VendingMachine-1", "Máquina de venda preta" },
        { "VendingMachine-2", "Máquina de refrigerantes" }, { "VendingMachine-3", "Máquina de venda de doces" }
    };
    /// <summary>
    /// Chosen when the locale string contains "Korean", the seventh test.
    /// </summary>
    Dictionary<string, string> ItemsNamesKorean = new Dictionary<string, string>()
    {
         { "BigCake-0", "크림 케이크"},{ "BigCake-1", "컬러풀 케이크"},{ "BigCake-2", "장식된 케이크"},
        { "BigCake-3", "다크 초콜릿 케이크"},{ "BigCake-4", "사과 케이크" }, { "BigCake-5", "초콜릿 케이크"},
        { "BigCake-6", "카라멜 케이크"},{ "BigCake-7", "꿀 케이크"},{ "BigCake-8", "팬케이크"}, { "BigCake-9", "크림 카라멜 케이크"},
        { "CakeVCandy-0", "컵케이크"},{ "CakeVCandy-1", "컵케이크"},{ "CakeVCandy-2", "컵케이크"},
        { "CakeVCandy-3", "도넛 케이크"},{ "CakeVCandy-4", "도넛 케이크"},{ "CakeVCandy-5", "도넛 케이크"},{ "CakeVCandy-6", "도넛 케이크"},
        { "CakeVCandy-7", "컵케이크"}, { "CakeVCandy-8", "바나나 컵케이크"}, { "CakeVCandy-9", "레몬 컵케이크"},
        { "CakeVCandy-10", "블루베리 컵케이크"}, { "CakeVCandy-11", "컬러풀 컵케이크"}, { "CakeVCandy-12", "석류 컵케이크"},
        { "CakeVCandy-13", "컵케이크"}, { "CakeVCandy-14", "아이스크림"},{ "CakeVCandy-15", "라임 파이"}, { "CakeVCandy-16", "멜론 샐러드"},
        {"CakeVCandy-17", "트라이플"}, {"CakeVCandy-18", "밀크셰이크"}, {"CakeVCandy-19", "파르페"}, {"CakeVCandy-20", "선데" },
        {"CandyBucket-0", "솜사탕"}, {"CandyBucket-1", "솜사탕"},
        {"CandyBucket-2", "솜사탕"}, {"CandyBucket-3", "솜사탕"}, {"CandyBucket-4", "솜사탕"},
        { "CatsTeddy-0", "고양이"}, { "CatsTeddy-1", "고양이"},
        { "CatsTeddy-2", "고양이"}, { "CatsTeddy-3", "고양이"}, { "CatsTeddy-4", "고양이"}, { "CatsTeddy-5", "고양이"}, { "CatsTeddy-6", "고양이"},
        { "CatsTeddy-7", "고양이"}, { "CatsTeddy-8", "고양이"}, { "CatsTeddy-9", "고양이"}, { "CatsTeddy-10", "고양이"},
        { "CircleTeddy-0", "둥근 장난감"}, { "CircleTeddy-1", "둥근 장난감"}, { "CircleTeddy-2", "둥근 장난감"}, { "CircleTeddy-3", "둥근 장난감"}, { "CircleTeddy-4", "둥근 장난감"},
        { "CircleTeddy-5", "둥근 장난감"}, { "CircleTeddy-6", "둥근 장난감"}, { "CircleTeddy-7", "둥근 장난감"},
        { "DolphinsTeddy-0", "상어"}, { "DolphinsTeddy-1", "상어"}, { "DolphinsTeddy-2", "상어"},
        { "FruitsHTeddy-0", "레몬"}, { "FruitsHTeddy-1", "장식된 장난감"}, { "FruitsHTeddy-2", "별"},
        { "FruitsHTeddy-3", "냄비"}, { "FruitsVTeddy-0", "아보카도"},
         { "FruitsVTeddy-1", "배"}, { "FruitsVTeddy-2", "빨간 사과"}, { "FruitsVTeddy-3", "녹색 사과"},
         { "FruitsVTeddy-4", "오리"}, { "FruitsVTeddy-5", "공"}, { "FruitsVTeddy-6", "의자"}, { "FruitsVTeddy-7", "주사위"} ,{ "FruitsVTeddy-8", "문어"},
        { "FruitsVTeddy-9", "차"}, { "FruitsVTeddy-10", "트랙터"}, { "FruitsVTeddy-11", "벌"}, { "FruitsVTeddy-12", "토끼"},
         { "FruitsVTeddy-13", "인형"}, { "FruitsVTeddy-14", "인형"}, { "FruitsVTeddy-15", "인형"}, { "FruitsVTeddy-16", "로켓"}, { "FruitsVTeddy-17", "로봇"},
        { "FruitsVTeddy-18", "곰"}, { "FruitsVTeddy-19", "농구"}, { "FruitsVTeddy-20", "자전거"},
        { "SheepTeddy-0", "양"}, { "SheepTeddy-1", "양"},
        { "SheepTeddy-2", "배"}, { "SheepTeddy-3", "보트"}, { "SheepTeddy-4", "물고기"}, { "SheepTeddy-5", "공룡"}, { "SheepTeddy-6", "말"},
        { "SheepTeddy-7", "흔들목마"}, { "SheepTeddy-8", "미끄럼틀"},
        { "SweetCarton-0", "비스킷"}, { "SweetCarton-1", "비스킷"}, { "SweetCarton-2", "비스킷"}, { "SweetCarton-3", "비스킷"}, { "SweetCarton-4", "비스킷"}, { "SweetCarton-5", "비스킷"},
        { "SweetCarton-6", "비스킷"}, { "SweetCarton-7", "비스킷"}, { "SweetCarton-8", "비스킷"}, { "SweetCarton-9", "비스킷"},
        { "SweetCarton-10", "비스킷"}, { "SweetCarton-11", "비스킷"}, { "SweetCarton-12", "비스킷"}, { "SweetCarton-13", "비스킷"},
        { "SweetCarton-14", "비스킷"}, { "Shelf-0", "금속 선반" },
        { "Shelf-1", "나무 선반" }, { "Shelf-2", "플라스틱 선반" },{ "Shelf-3", "유리 케이크 선반" },
        { "Shelf-4", "원형 선반" },{ "Shelf-5", "양면 선반"},{ "StorageShelf-0", "보관 선반"},
        { "VendingMachine-0", "초록색 자판기" }, { "VendingMachine-1", "검은 자판기" },
        { "VendingMachine-2", "탄산음료 자동판매기" }, { "VendingMachine-3", "사탕 자동판매기" }
    };
    /// <summary>
    /// Chosen when the locale string contains "Japanese", the sixth test.
    /// </summary>
    Dictionary<string, string> ItemsNamesJapanese = new Dictionary<string, string>()
    {
         { "BigCake-0", "クリームケーキ"},{ "BigCake-1", "カラフルケーキ"},{ "BigCake-2", "デコレーションケーキ"},
        { "BigCake-3", "ダークチョコレートケーキ"},{ "BigCake-4", "アップルケーキ" }, { "BigCake-5", "チョコレートケーキ"},
        { "BigCake-6", "キャラメルケーキ"},{ "BigCake-7", "ハニーケーキ"},{ "BigCake-8", "パンケーキ"}, { "BigCake-9", "クリームキャラメルケーキ"},
        { "CakeVCandy-0", "カップケーキ"},{ "CakeVCandy-1", "カップケーキ"},{ "CakeVCandy-2", "カップケーキ"},
        { "CakeVCandy-3", "ドーナツケーキ"},{ "CakeVCandy-4", "ドーナツケーキ"},{ "CakeVCandy-5", "ドーナツケーキ"},{ "CakeVCandy-6", "ドーナツケーキ"},
        { "CakeVCandy-7", "カップケーキ"}, { "CakeVCandy-8", "バナナカップケーキ"}, { "CakeVCandy-9", "レモンカップケーキ"},
        { "CakeVCandy-10", "ブルーベリーカップケーキ"}, { "CakeVCandy-11", "カラフルカップケーキ"}, { "CakeVCandy-12", "ザクロカップケーキ"},
        { "CakeVCandy-13", "カップケーキ"}, { "CakeVCandy-14", "アイスクリーム"},{ "CakeVCandy-15", "キーライムパイ"}, { "CakeVCandy-16", "メロンサラダ"},
        {"CakeVCandy-17", "トライフル"}, {"CakeVCandy-18", "ミルクシェイク"}, {"CakeVCandy-19", "パフェ"}, {"CakeVCandy-20", "サンデー" },
        {"CandyBucket-0", "綿菓子"}, {"CandyBucket-1", "綿菓子"},
        {"CandyBucket-2", "綿菓子"}, {"CandyBucket-3", "綿菓子"}, {"CandyBucket-4", "綿菓子"},
        { "CatsTeddy-0", "猫"}, { "CatsTeddy-1", "猫"},
        { "CatsTeddy-2", "猫"}, { "CatsTeddy-3", "猫"}, { "CatsTeddy-4", "猫"}, { "CatsTeddy-5", "猫"}, { "CatsTeddy-6", "猫"},
        { "CatsTeddy-7", "猫"}, { "CatsTeddy-8", "猫"}, { "CatsTeddy-9", "猫"}, { "CatsTeddy-10", "猫"},
        { "CircleTeddy-0", "丸いおもちゃ"}, { "CircleTeddy-1", "丸いおもちゃ"}, { "CircleTeddy-2", "丸いおもちゃ"}, { "CircleTeddy-3", "丸いおもちゃ"}, { "CircleTeddy-4", "丸いおもちゃ"},
        { "CircleTeddy-5", "丸いおもちゃ"}, { "CircleTeddy-6", "丸いおもちゃ"}, { "CircleTeddy-7", "丸いおもちゃ"},
        { "DolphinsTeddy-0", "サメ"}, { "DolphinsTeddy-1", "サメ"}, { "DolphinsTeddy-2", "サメ"},
        { "FruitsHTeddy-0", "レモン"}, { "FruitsHTeddy-1", "飾り付けたおもちゃ"}, { "FruitsHTeddy-2", "星"},
        { "FruitsHTeddy-3", "鍋"}, { "FruitsVTeddy-0", "アボカド"},
         { "FruitsVTeddy-1", "梨"}, { "FruitsVTeddy-2", "赤リンゴ"}, { "FruitsVTeddy-3", "緑リンゴ"},
         { "FruitsVTeddy-4", "アヒル"}, { "FruitsVTeddy-5", "ボール"}, { "FruitsVTeddy-6", "椅子"}, { "FruitsVTeddy-7", "サイコロ"} ,{ "FruitsVTeddy-8", "タコ"},
        { "FruitsVTeddy-9", "車"}, { "FruitsVTeddy-10", "トラクター"}, { "FruitsVTeddy-11", "蜂"}, { "FruitsVTeddy-12", "ウサギ"},
         { "FruitsVTeddy-13", "人形"}, { "FruitsVTeddy-14", "人形"}, { "FruitsVTeddy-15", "人形"}, { "FruitsVTeddy-16", "ロケット"}, { "FruitsVTeddy-17", "ロボット"},
        { "FruitsVTeddy-18", "クマ"}, { "FruitsVTeddy-19", "バスケットボール"}, { "FruitsVTeddy-20", "自転車"},
        { "SheepTeddy-0", "羊"}, { "SheepTeddy-1", "羊"},
        { "SheepTeddy-2", "船"}, { "SheepTeddy-3", "ボート"}, { "SheepTeddy-4", "魚"}, { "SheepTeddy-5", "恐竜"}, { "SheepTeddy-6", "馬"},
        { "SheepTeddy-7", "木馬"}, { "SheepTeddy-8", "滑り台"},
        { "SweetCarton-0", "ビスケット"}, { "SweetCarton-1", "ビスケット"}, { "SweetCarton-2", "ビスケット"}, { "SweetCarton-3", "ビスケット"}, { "SweetCarton-4", "ビスケット"},
        { "SweetCarton-5", "ビスケット"}, { "SweetCarton-6", "ビスケット"}, { "SweetCarton-7", "ビスケット"},
        { "SweetCarton-8", "ビスケット"}, { "SweetCarton-9", "ビスケット"}, { "SweetCarton-10", "ビスケット"}, { "SweetCarton-11", "ビスケット"},
        { "SweetCarton-12", "ビスケット"}, { "SweetCarton-13", "ビスケット"}, { "SweetCarton-14", "ビスケット"}, { "Shelf-0", "金属の棚" },
        { "Shelf-1", "木製の棚" }, { "Shelf-2", "プラスチックの棚" },{ "Shelf-3", "ガラス製ケーキ棚" },
        { "Shelf-4", "円形の棚" },{ "Shelf-5", "両面の棚"},{ "StorageShelf-0", "収納棚"},
        { "VendingMachine-0", "緑の自動販売機" }, { "VendingMachine-1", "黒い自動販売機" },
        { "VendingMachine-2", "ソーダ自動販売機" }, { "VendingMachine-3", "お菓子の自動販売機" }
    };
    /// <summary>
    /// Chosen when the locale string contains "Turkish", the twelfth and last named test before the
    /// Arabic fallback.
    /// </summary>
    Dictionary<string, string> ItemsNamesTurkish = new Dictionary<string, string>()
    {
        { "BigCake-0", "Kremalı Pasta"},{ "BigCake-1", "Renkli Pasta"},{ "BigCake-2", "Süslü Pasta"},
        { "BigCake-3", "Koyu Çikolatalı Pasta" },{ "BigCake-4", "Elma Pastası"},{ "BigCake-5", "Çikolatalı Pasta"},
        { "BigCake-6", "Karamel Pasta"},{ "BigCake-7", "Bal Pasta"},{ "BigCake-8", "Pancake"}, { "BigCake-9", "Krem Karamelli Pasta"},
        { "CakeVCandy-0", "Küçük Kek"},{ "CakeVCandy-1", "Küçük Kek"},{ "CakeVCandy-2", "Küçük Kek"},
        { "CakeVCandy-3", "Donut Pasta"},{ "CakeVCandy-4", "Donut Pasta"},{ "CakeVCandy-5", "Donut Pasta"},{ "CakeVCandy-6", "Donut Pasta"},
        { "CakeVCandy-7", "Küçük Kek"}, { "CakeVCandy-8", "Muzlu Küçük Kek"}, { "CakeVCandy-9", "Limonlu Küçük Kek"},
        { "CakeVCandy-10", "Yabanmersinli Küçük Kek"}, { "CakeVCandy-11", "Renkli Küçük Kek"}, { "CakeVCandy-12", "Narlı Küçük Kek"},
        { "CakeVCandy-13", "Küçük Kek"}, { "CakeVCandy-14", "Dondurma"},{ "CakeVCandy-15", "Limonlu turta"}, { "CakeVCandy-16", "Kavun salatası"},
        {"CakeVCandy-17", "Trifle"}, {"CakeVCandy-18", "Milkshake"}, {"CakeVCandy-19", "Parfe"}, {"CakeVCandy-20", "Sundae" },
        {"CandyBucket-0", "Pamuk Şeker"}, {"CandyBucket-1", "Pamuk Şeker"},
        {"CandyBucket-2", "Pamuk Şeker"}, {"CandyBucket-3", "Pamuk Şeker"}, {"CandyBucket-4", "Pamuk Şeker"},
        { "CatsTeddy-0", "Kedi"}, { "CatsTeddy-1", "Kedi"},
        { "CatsTeddy-2", "Kedi"}, { "CatsTeddy-3", "Kedi"}, { "CatsTeddy-4", "Kedi"}, { "CatsTeddy-5", "Kedi"}, { "CatsTeddy-6", "Kedi"},
        { "CatsTeddy-7", "Kedi"}, { "CatsTeddy-8", "Kedi"}, { "CatsTeddy-9", "Kedi"}, { "CatsTeddy-10", "Kedi"},
        { "CircleTeddy-0", "Yuvarlak oyuncak"}, { "CircleTeddy-1", "Yuvarlak oyuncak"}, { "CircleTeddy-2", "Yuvarlak oyuncak"}, { "CircleTeddy-3", "Yuvarlak oyuncak"}, { "CircleTeddy-4", "Yuvarlak oyuncak"},
        { "CircleTeddy-5", "Yuvarlak oyuncak"}, { "CircleTeddy-6", "Yuvarlak oyuncak"}, { "CircleTeddy-7", "Yuvarlak oyuncak"},
        { "DolphinsTeddy-0", "Köpekbalıkları"}, { "DolphinsTeddy-1", "Köpekbalıkları"}, { "DolphinsTeddy-2", "Köpekbalıkları"},
        { "FruitsHTeddy-0", "Limon"}, { "FruitsHTeddy-1", "Süslenmiş oyuncak"}, { "FruitsHTeddy-2", "Yıldız"},
        { "FruitsHTeddy-3", "Tencere"}, { "FruitsVTeddy-0", "Avokado"},
         { "FruitsVTeddy-1", "Armut"}, { "FruitsVTeddy-2", "Kırmızı elma"}, { "FruitsVTeddy-3", "Yeşil elma"},
         { "FruitsVTeddy-4", "Ördek"}, { "FruitsVTeddy-5", "Top"}, { "FruitsVTeddy-6", "Sandalye"}, { "FruitsVTeddy-7", "Zar"} ,{ "FruitsVTeddy-8", "Ahtapot"},
        { "FruitsVTeddy-9", "Araba"}, { "FruitsVTeddy-10", "Traktör"}, { "FruitsVTeddy-11", "Arı"}, { "FruitsVTeddy-12", "Tavşan"},
         { "FruitsVTeddy-13", "Bebek"}, { "FruitsVTeddy-14", "Bebek"}, { "FruitsVTeddy-15", "Bebek"}, { "FruitsVTeddy-16", "Roket"}, { "FruitsVTeddy-17", "Robot"},
        { "FruitsVTeddy-18", "Ayı"}, { "FruitsVTeddy-19", "Basketbol"}, { "FruitsVTeddy-20", "Bisiklet"},
        { "SheepTeddy-0", "Kuzu"}, { "SheepTeddy-1", "Kuzu"},
        { "SheepTeddy-2", "Gemi"}, { "SheepTeddy-3", "Bot"}, { "SheepTeddy-4", "Balık"}, { "SheepTeddy-5", "Dinozor"}, { "SheepTeddy-6", "At"},
        { "SheepTeddy-7", "Sallanan at"}, { "SheepTeddy-8", "Kaydırak"},
        { "SweetCarton-0", "Bisküvi"}, { "SweetCarton-1", "Bisküvi"}, { "SweetCarton-2", "Bisküvi"}, { "SweetCarton-3", "Bisküvi"}, { "SweetCarton-4", "Bisküvi"},
        { "SweetCarton-5", "Bisküvi"}, { "SweetCarton-6", "Bisküvi"}, { "SweetCarton-7", "Bisküvi"},
        { "SweetCarton-8", "Bisküvi"}, { "SweetCarton-9", "Bisküvi"}, { "SweetCarton-10", "Bisküvi"}, { "SweetCarton-11", "Bisküvi"},
        { "SweetCarton-12", "Bisküvi"}, { "SweetCarton-13", "Bisküvi"}, { "SweetCarton-14", "Bisküvi"}, { "Shelf-0", "Metal raf" },
        { "Shelf-1", "Ahşap raf" }, { "Shelf-2", "Plastik raf" },{ "Shelf-3", "Cam kek rafı" },
        { "Shelf-4", "Dairesel raf" }, { "Shelf-5", "Çift taraflı raf"}, { "StorageShelf-0", "Depolama rafı"},
        { "VendingMachine-0", "Yeşil otomat" }, { "VendingMachine-1", "Siyah otomat" },
        { "VendingMachine-2", "Gazlı İçecek Otomatı" }, { "VendingMachine-3", "Şekerleme Otomatı" }
    };
    #endregion

    /// <summary>
    /// Registers the singleton. Unity does not fix the order of Awake calls between different
    /// objects unless a script execution order is set. Other scripts that read instance in their
    /// own Awake may therefore find it unset, while from Start onward it is set if this component
    /// is active in the scene.
    /// </summary>
    void Awake()
    {
        #region singleton
        // Unity's overloaded == counts both an unset field and a destroyed component as null, so
        // this branch also runs after an earlier registered component has been destroyed.
        if (instance == null)
        {
            // From here on, every caller going through instance shares this component's tables,
            // including the mutable ItemCopyPrice.
            instance = this;
        }
        else
        {
            // A later copy destroys its whole GameObject, not just this component, so anything
            // else attached to that object goes too. Destroy is deferred until after the current
            // frame's update loop, so the copy still exists for the rest of this frame.
            Destroy(gameObject);
        }
        #endregion
    }
    #region get prefabs 

    /// <summary>
    /// Returns the cardboard prefab at a caller-chosen index. An index outside the list, negative
    /// or too large, makes the List indexer throw ArgumentOutOfRangeException. That exception is
    /// logged as an error and answered with element 0. With an empty list the fallback read throws
    /// too, and that exception leaves the method.
    /// </summary>
    public GameObject GetCardboardPrefab(int index)
    {
        try
        {
            return CardboardPrefab[index];
        }
        catch (Exception e)
        {
            Debug.LogError(e);
            // Returning element 0 keeps callers from getting null, but the first cardboard prefab
            // then comes back in place of the requested one, with only the logged error to show
            // the index was out of range.
            return CardboardPrefab[0];
        }
    }
    /// <summary>
    /// Maps an id like "Shelf-4" to ShelvesPrefab[4]. Only the second dash-separated segment is
    /// read and the prefix is never checked, so "VendingMachine-2" would also return
    /// ShelvesPrefab[2]. A missing dash, a non-numeric number or an index outside the list is
    /// logged as a warning, not an error, and answered with element 0.
    /// </summary>
    public GameObject GetShelfPrefab(string id)
    {
        try
        {
            // Splitting on '-' also means a negative number cannot be written: "Shelf--1" splits
            // into "Shelf", "" and "1", and parsing the empty middle segment throws
            // FormatException, which lands in the fallback. A null id throws
            // NullReferenceException at Split and is handled the same way.
            int shelfnmb = int.Parse(id.Split("-")[1]);
            // A parsed number past the end of the list throws ArgumentOutOfRangeException from the
            // List indexer rather than returning null.
            return ShelvesPrefab[shelfnmb];
        }
        catch (System.Exception e)
        {
            Debug.LogWarning(e);
            // Element 0 is the fallback for every failure, so an empty ShelvesPrefab list makes
            // this read throw out of the method.
            return ShelvesPrefab[0];
        }
    }
    /// <summary>
    /// Same scheme as GetShelfPrefab, applied to VendingsPrefab: "VendingMachine-3" gives
    /// VendingsPrefab[3], and any failure logs a warning and returns element 0. An empty list makes
    /// the fallback itself throw.
    /// </summary>
    public GameObject GetVendingPrefab(string id)
    {
        try
        {
            // "VendingMachine-2" parses to 2; the prefix is not compared, so any id whose second
            // segment is a number is accepted.
            int shelfnmb = int.Parse(id.Split("-")[1]);
            return VendingsPrefab[shelfnmb];
        }
        catch (System.Exception e)
        {
            Debug.LogWarning(e);
            return VendingsPrefab[0];
        }
    }
    /// <summary>
    /// Maps "StorageShelf-N" to StorageShelvesPrefab[N] with the same parsing as the other
    /// furniture lookups; only StorageShelf-0 has a price and names in the tables.
    /// </summary>
    public GameObject GetStorageShelfPrefab(string id)
    {
        try
        {
            // "StorageShelf-0" parses to 0; any number above the list's last index goes to the
            // catch.
            int shelfnmb = int.Parse(id.Split("-")[1]);
            return StorageShelvesPrefab[shelfnmb];
        }
        catch (System.Exception e)
        {
            Debug.LogWarning(e);
            return ShelvesPrefab[0];
        }
    }
    /// <summary>
    /// Returns the prefab for an item id such as "SweetCarton-4", which is SweetCarton[4]. Unlike
    /// the other lookups it has no try/catch, so each of these exceptions reaches the caller:
    /// IndexOutOfRangeException for an id without a dash, FormatException for a non-numeric number,
    /// ArgumentOutOfRangeException for a number past the list's end. An unknown category is the one
    /// failure that returns null instead, so callers see either an exception or null depending on
    /// what is wrong.
    /// </summary>
    public GameObject GetItemPrefab(string id)
    {
        // Splitting twice yields the same segments each time; anything after the second dash is
        // ignored, so "CatsTeddy-3-5" resolves to CatsTeddy[3].
        string itemName = id.Split("-")[0];
        int itemID = int.Parse(id.Split("-")[1]);
        // The category comparison uses string ==, which is ordinal and case-sensitive, so
        // "catsteddy-3" matches none of these branches and the method returns null.
        if (itemName == "FruitsHTeddy")
        {
            return FruitsHTeddy[itemID];
        }
        if (itemName == "FruitsVTeddy")
        {
            return FruitsVTeddy[itemID];
        }
        if (itemName == "CandyBucket")
        {
            return CandyBucket[itemID];
        }
        if (itemName == "CircleTeddy")
        {
            return CircleTeddy[itemID];
        }
        if (itemName == "SweetCarton")
        {
            return SweetCarton[itemID];
        }
        if (itemName == "CatsTeddy")
        {
            return CatsTeddy[itemID];
        }
        if (itemName == "DolphinsTeddy")
        {
            return DolphinsTeddy[itemID];
        }
        if (itemName == "SheepTeddy")
        {
            return SheepTeddy[itemID];
        }
        if (itemName == "CakeVCandy")
        {
            return CakeVCandy[itemID];
        }
        if (itemName == "BigCake")
        {
            return BigCake[itemID];
        }
        // Reached when the first segment names none of the ten item lists, for example a furniture
        // id like "Shelf-0"; furniture prefabs come from the dedicated getters above.
        return null;
    }
    #endregion

    #region get Data
    /// <summary>
    /// Returns the current selling price from ItemCopyPrice. The key is rebuilt from the first two
    /// segments, so "CatsTeddy-3" and "CatsTeddy-3-anything" both read 7 until SetItemPrice changes
    /// it. A malformed id or a key not in the table is logged as an error and answered with 2,
    /// which callers cannot tell apart from a price actually set to 2.
    /// </summary>
    public float GetItemPrice(string id) //gets selling price
    {
        try
        {
            // An id with a single dash passes through unchanged. An id with no dash throws
            // IndexOutOfRangeException on the second segment, and a null id throws on Split; the
            // catch below handles both.
            string itemID = id.Split("-")[0] + "-" + id.Split("-")[1];
            // An id not in the table throws KeyNotFoundException here, since no TryGetValue check
            // is made first, and that is the usual way into the catch.
            return ItemCopyPrice[itemID];
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
            return 2f;
        }
    }
    /// <summary>
    /// Overwrites the selling price for the id trimmed to two segments. The dictionary indexer adds
    /// a key that is not there yet, so an unknown id such as "Foo-1" creates a new entry instead of
    /// failing, and GetItemPrice then returns that value rather than its fallback. No range check
    /// is made, so 0 or a negative price is stored as given. Only a malformed or null id throws,
    /// and the exception is logged and the call does nothing.
    /// </summary>
    public void SetItemPrice(string id, float price) //sets selling price
    {
        try
        {
            string itemID = id.Split("-")[0] + "-" + id.Split("-")[1];
            // This is assignment rather than Add, so an existing key is replaced and a new one is
            // inserted; repeated calls with the same id keep only the last price.
            ItemCopyPrice[itemID] = price;
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }
    /// <summary>
    /// Reads ItemOriginalPrice, which SetItemPrice never touches: after SetItemPrice("BigCake-0",
    /// 15f), GetItemPrice("BigCake-0") gives 15 while this still gives 12. Failures fall back to 2,
    /// as in GetItemPrice.
    /// </summary>
    public float GetOriginalItemPrice(string id) //gets item original price
    {
        try
        {
            string itemID = id.Split("-")[0] + "-" + id.Split("-")[1];
            return ItemOriginalPrice[itemID];
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
            return 2f;
        }
    }
    /// <summary>
    /// Returns the price of a whole cardboard of the given item, keyed "Category-Number" like the
    /// per-unit tables: "CircleTeddy-5" gives 36.4, while GetItemCountInCardboard gives 9 for the
    /// same id. Malformed or unknown ids are logged as errors and get 2, below every price in the
    /// table, whose lowest entry is 13.0.
    /// </summary>
    public float GetCardboardPrice(string id)
    {
        try
        {
            string itemID = id.Split("-")[0] + "-" + id.Split("-")[1];
            // The cardboard keys match the starting per-unit keys one to one across the ten item
            // categories, so any key in the starting price tables also has a cardboard price.
            return CardboardPrice[itemID];
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
            return 2f;
        }
    }
    /// <summary>
    /// Returns the display name for an item or furniture id in the currently selected language. The
    /// key is trimmed to two segments as in the price lookups. The selected locale's string form is
    /// then tested against a fixed series of language names, and the first match picks the table. A
    /// locale matching none of them falls through to the Arabic table. Any failure, including a key
    /// missing from the chosen table or a null locale, is logged and returns the fixed text "name"
    /// rather than another language's name.
    /// </summary>
    public string GetItemName(string id)
    {
        try
        {
            // Trimmed like the price keys, so "CatsTeddy-3-x" is named as "CatsTeddy-3".
            string itemID = id.Split("-")[0] + "-" + id.Split("-")[1];
            string name = "";
            // Each test fetches the selected locale again and uses Contains, so order matters: the
            // first language name found anywhere in the locale string wins. Adding a language
            // means adding a table and a branch before the final else; otherwise the new locale is
            // answered from the Arabic table.
            if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("English"))
            {
                name = ItemsNamesEnglish[itemID];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Italian"))
            {
                name = ItemsNamesItalian[itemID];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Dutch"))
            {
                name = ItemsNamesDutch[itemID];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("French"))
            {
                name = ItemsNamesFrench[itemID];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("German"))
            {
                name = ItemsNamesGerman[itemID];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Japanese"))
            {
                name = ItemsNamesJapanese[itemID];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Korean"))
            {
                name = ItemsNamesKorean[itemID];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Portuguese"))
            {
                name = ItemsNamesPortuguese[itemID];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Russian"))
            {
                name = ItemsNamesRussian[itemID];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Chinese"))
            {
                name = ItemsNamesChinese[itemID];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Spanish"))
            {
                name = ItemsNamesSpanish[itemID];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Turkish"))
            {
                name = ItemsNamesTurkish[itemID];
            }
            else
            {
                // The catch-all branch: any locale not named above, whatever its language, gets
                // the Arabic names.
                name = ItemsNamesArabic[itemID];
            }
            return name;
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
            // The same text comes back for every failure, so a visible "name" label points to a
            // bad id, a key missing from the selected table or an unset locale, and the logged
            // exception shows which.
            return "name";
        }
    }
    /// <summary>
    /// Returns how many units one cardboard of the item's category holds, reading only the first
    /// segment. Split on an id without a dash still yields one element, so a bare category such as
    /// "SweetCarton" works here and returns 16, unlike the other lookups, which need the number. An
    /// unknown category or a null id is logged and returns 0.
    /// </summary>
    public int GetItemCountInCardboard(string id)
    {
        try
        {
            // Only the category is kept: "CatsTeddy-3" and "CatsTeddy-9" both read the key
            // "CatsTeddy" and get 10.
            string itemID = id.Split("-")[0];
            return ItemsCountInCardboard[itemID];
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
            return 0;
        }
    }
    /// <summary>
    /// Returns the purchase price of a furniture id; "Shelf-5", for example, gives 349.9. The id is
    /// trimmed to two segments like in the other lookups. Item ids and malformed ids are logged as
    /// errors and return 0, and no table entry is 0, so a zero result means the id was not found.
    /// </summary>
    public float GetObjectPrice(string id)
    {
        try
        {
            // Furniture keys are built the same way as item keys, so "Shelf-5-anything" is priced
            // as "Shelf-5".
            string itemID = id.Split("-")[0] + "-" + id.Split("-")[1];
            return ObjectsPrices[itemID];
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
            return 0f;
        }
    }

    /// <summary>
    /// Returns the cost of refilling a vending machine, for example 200 for "VendingMachine-0".
    /// Shelves and storage shelves have no entry, so asking for them logs an error and returns 0,
    /// the same value a malformed id gets.
    /// </summary>
    public float GetRefillPrice(string id)
    {
        try
        {
            // Only the four VendingMachine keys can succeed here; every other trimmed id throws
            // KeyNotFoundException into the catch.
            string itemID = id.Split("-")[0] + "-" + id.Split("-")[1];
            return RefillPrices[itemID];
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
            return 0f;
        }
    }
    #endregion

}
