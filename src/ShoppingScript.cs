/*
 * Runs a shop panel that lists items for purchase in a grid of rows, grouped by category. It also
 * holds one table of display names per language, each keyed by full prefab name, and a static cart
 * list whose size is written to a label every frame. Each public category method destroys the
 * current rows and collects prefabs from arrays on PrefabScriptManager.instance. It then clones
 * itemUIPrefab under gridItems once per shown prefab, pops each clone in with a LeanTween scale
 * whose duration grows and then caps, and fills the row from ImageScriptManager and
 * PrefabScriptManager. The toy, candy and cake categories show only prefabs whose two-part id is
 * in LevelManagerScript.instance.licensesOpened; vending machines and shelves show every prefab,
 * with a count of 1 and an object price. OnEnable opens the toy category, so those singletons must
 * exist before the panel is first enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using System;

/// <summary>
/// Unity calls OnEnable each time this component or its object becomes active, and Update once per
/// frame while it is enabled. The category methods are public and take no arguments, which is the
/// form a Unity Button OnClick list can call.
/// </summary>
public class ShoppingScript : MonoBehaviour
{
    /// <summary>
    /// Parent of the visible rows. Every category method destroys all of this object's children
    /// before refilling it, so any other child placed under it in the scene is removed on the first
    /// call.
    /// </summary>
    [Header("-----------")]
    public GameObject gridItems;
    /// <summary>
    /// Static, so one list is shared by every instance of this component and lasts across scene
    /// loads for the life of the app domain. This class only reads its Count. List allows
    /// duplicates, so adding the same item twice counts as two.
    /// </summary>
    public static List<string> listOfItemInCard = new List<string>();
    /// <summary>
    /// Label that Update overwrites every frame with the cart size. It must be assigned in the
    /// Inspector, or the assignment in Update throws on every frame.
    /// </summary>
    public TMP_Text ItemsInCart;

    /// <summary>
    /// Template row cloned once per shown prefab. Its root must carry ItemUIPrefabScript with the
    /// itemImage, itemName, itemsCountInCardboard and price references set. If GetComponent returns
    /// null, the first field write throws inside the try, the error is logged, and the clone stays
    /// in the grid unfilled and at zero scale.
    /// </summary>
    [Header("UI Prefab")]
    public GameObject itemUIPrefab;

    #region Items Names Dictionaries

    #region Arabic Ver.
    /// <summary>
    /// Arabic display names keyed by full prefab name, including the "-Prefab" suffix, with the
    /// same category-index-suffix pattern as the other tables. A collection initializer calls Add
    /// for each pair, so a repeated key throws ArgumentException when this component is
    /// constructed. Looking up a key that is absent here throws KeyNotFoundException with the
    /// indexer, while TryGetValue returns false.
    /// </summary>
    private Dictionary<string, string> ItemsNamesArabic = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "ﻚﻴﻛ ﺐﻟﺎﻗ" },
        { "BigCake-1-Prefab", "ﻚﻴﻛ ﺐﻟﺎﻗ" },
        { "CakeVCandy-0-Prefab", "ﻚﻴﻛ ﺔﻌﻄﻗ" },
        { "CakeVCandy-1-Prefab", "ﻚﻴﻛ ﺔﻌﻄﻗ" },
        { "CakeVCandy-2-Prefab", "ﻚﻴﻛ ﺔﻌﻄﻗ" },
        { "CakeVCandy-3-Prefab", "ﺓﺭﻭﺪﻣ ﺔﻜﻴﻛ" },
        { "CakeVCandy-4-Prefab", "ﺓﺭﻭﺪﻣ ﺔﻜﻴﻛ" },
        { "CakeVCandy-5-Prefab", "ﺓﺭﻭﺪﻣ ﺔﻜﻴﻛ" },
        { "CakeVCandy-6-Prefab", "ﺓﺭﻭﺪﻣ ﺔﻜﻴﻛ" },
        { "CandyBucket-0-Prefab", "ﺕﺎﻨﺑ ﺮﻌﺷ" },
        { "CandyBucket-1-Prefab", "ﺕﺎﻨﺑ ﺮﻌﺷ" },
        { "CandyBucket-2-Prefab", "ﺕﺎﻨﺑ ﺮﻌﺷ" },
        { "CandyBucket-3-Prefab", "ﺕﺎﻨﺑ ﺮﻌﺷ" },
        { "CandyBucket-4-Prefab", "ﺕﺎﻨﺑ ﺮﻌﺷ" },
        { "CatsTeddy-0-Prefab", "ﺔﻄﻗ" },
        { "CatsTeddy-1-Prefab", "ﺔﻄﻗ" },
        { "CatsTeddy-2-Prefab", "ﺔﻄﻗ" },
        { "CatsTeddy-3-Prefab", "ﺔﻄﻗ" },
        { "CatsTeddy-4-Prefab", "ﺔﻄﻗ" },
        { "CatsTeddy-5-Prefab", "ﺔﻄﻗ" },
        { "CatsTeddy-6-Prefab", "ﺔﻄﻗ" },
        { "CatsTeddy-7-Prefab", "ﺔﻄﻗ" },
        { "CatsTeddy-8-Prefab", "ﺔﻄﻗ" },
        { "CatsTeddy-9-Prefab", "ﺔﻄﻗ" },
        { "CatsTeddy-10-Prefab", "ﺔﻄﻗ" },
        { "CircleTeddy-0-Prefab", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ" },
        { "CircleTeddy-1-Prefab", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ" },
        { "CircleTeddy-2-Prefab", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ" },
        { "CircleTeddy-3-Prefab", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ" },
        { "CircleTeddy-4-Prefab", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ" },
        { "CircleTeddy-5-Prefab", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ" },
        { "CircleTeddy-6-Prefab", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ" },
        { "CircleTeddy-7-Prefab", "ﺓﺭﻭﺪﻣ ﺔﺒﻌﻟ" },
        { "DolphinsTeddy-0-Prefab", "ﻦﻴﻔﻟﻭﺩ" },
        { "DolphinsTeddy-1-Prefab", "ﻦﻴﻔﻟﻭﺩ" },
        { "DolphinsTeddy-2-Prefab", "ﻦﻴﻔﻟﻭﺩ" },
        { "FruitsHTeddy-0-Prefab", "ﺔﻧﻮﻤﻴﻟ" },
        { "FruitsHTeddy-1-Prefab", "ﺔﻨﻳﺰﻣ ﺔﺒﻌﻟ" },
        { "FruitsHTeddy-2-Prefab", "ﺔﻤﺠﻧ" },
        { "FruitsHTeddy-3-Prefab", "ﺓﺮﺠﻨﻃ" },
        { "FruitsVTeddy-0-Prefab", "ﻭﺩﺎﻛﻮﻓﺃ" },
        { "FruitsVTeddy-1-Prefab", "ﺔﺻﺎﺟﺇ" },
        { "FruitsVTeddy-2-Prefab", "ﺀﺍﺮﻤﺣ ﺔﺣﺎﻔﺗ" },
        { "FruitsVTeddy-3-Prefab", "ﺀﺍﺮﻀﺧ ﺔﺣﺎﻔﺗ" },
        { "FruitsVTeddy-4-Prefab", "ﺔﻄﺑ" },
        { "FruitsVTeddy-5-Prefab", "ﺓﺮﻛ" },
        { "FruitsVTeddy-6-Prefab", "ﻲﺳﺮﻛ" },
        { "FruitsVTeddy-7-Prefab", "ﺩﺮﻧ ﺮﺠﺣ" },
        { "FruitsVTeddy-8-Prefab", "ﻁﻮﺒﻄﺧﺃ" },
        { "FruitsVTeddy-9-Prefab", "ﺓﺭﺎﻴﺳ" },
        { "FruitsVTeddy-10-Prefab", "ﺭﺍﺮﺟ" },
        { "SheepTeddy-0-Prefab", "ﻑﻭﺮﺧ" },
        { "SheepTeddy-1-Prefab", "ﻑﻭﺮﺧ" },
        { "SweetCarton-0-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-1-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-2-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-3-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-4-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-5-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-6-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-7-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-8-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-9-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-10-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-11-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-12-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-13-Prefab", "ﺖﻳﻮﻜﺴﺑ" },
        { "SweetCarton-14-Prefab", "ﺖﻳﻮﻜﺴﺑ" }
    };
    #endregion

    #region English Ver.
    /// <summary>
    /// English names for the same keys. Several variants of one category share a name: all fifteen
    /// SweetCarton keys map to "Biscuit" and all eleven CatsTeddy keys map to "Cat". Each
    /// FruitsVTeddy and FruitsHTeddy variant gets its own name, for example "FruitsVTeddy-2-Prefab"
    /// gives "Red apple". Lookups use the prefab's full name, not the two-part id that the license
    /// check builds.
    /// </summary>
    private Dictionary<string, string> ItemsNamesEnglish = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "Cake mold" },
        { "BigCake-1-Prefab", "Cake mold" },
        { "CakeVCandy-0-Prefab", "Piece of cake" },
        { "CakeVCandy-1-Prefab", "Piece of cake" },
        { "CakeVCandy-2-Prefab", "Piece of cake" },
        { "CakeVCandy-3-Prefab", "Round cake" },
        { "CakeVCandy-4-Prefab", "Round cake" },
        { "CakeVCandy-5-Prefab", "Round cake" },
        { "CakeVCandy-6-Prefab", "Round cake" },
        { "CandyBucket-0-Prefab", "Cotton Candy" },
        { "CandyBucket-1-Prefab", "Cotton Candy" },
        { "CandyBucket-2-Prefab", "Cotton Candy" },
        { "CandyBucket-3-Prefab", "Cotton Candy" },
        { "CandyBucket-4-Prefab", "Cotton Candy" },
        { "CatsTeddy-0-Prefab", "Cat" },
        { "CatsTeddy-1-Prefab", "Cat" },
        { "CatsTeddy-2-Prefab", "Cat" },
        { "CatsTeddy-3-Prefab", "Cat" },
        { "CatsTeddy-4-Prefab", "Cat" },
        { "CatsTeddy-5-Prefab", "Cat" },
        { "CatsTeddy-6-Prefab", "Cat" },
        { "CatsTeddy-7-Prefab", "Cat" },
        { "CatsTeddy-8-Prefab", "Cat" },
        { "CatsTeddy-9-Prefab", "Cat" },
        { "CatsTeddy-10-Prefab", "Cat" },
        { "CircleTeddy-0-Prefab", "Round toy" },
        { "CircleTeddy-1-Prefab", "Round toy" },
        { "CircleTeddy-2-Prefab", "Round toy" },
        { "CircleTeddy-3-Prefab", "Round toy" },
        { "CircleTeddy-4-Prefab", "Round toy" },
        { "CircleTeddy-5-Prefab", "Round toy" },
        { "CircleTeddy-6-Prefab", "Round toy" },
        { "CircleTeddy-7-Prefab", "Round toy" },
        { "DolphinsTeddy-0-Prefab", "Dolphin" },
        { "DolphinsTeddy-1-Prefab", "Dolphin" },
        { "DolphinsTeddy-2-Prefab", "Dolphin" },
        { "FruitsHTeddy-0-Prefab", "Lemon" },
        { "FruitsHTeddy-1-Prefab", "Decorated toy" },
        { "FruitsHTeddy-2-Prefab", "Star" },
        { "FruitsHTeddy-3-Prefab", "Pot" },
        { "FruitsVTeddy-0-Prefab", "Avocado" },
        { "FruitsVTeddy-1-Prefab", "Pear" },
        { "FruitsVTeddy-2-Prefab", "Red apple" },
        { "FruitsVTeddy-3-Prefab", "Green apple" },
        { "FruitsVTeddy-4-Prefab", "Duck" },
        { "FruitsVTeddy-5-Prefab", "Ball" },
        { "FruitsVTeddy-6-Prefab", "Chair" },
        { "FruitsVTeddy-7-Prefab", "Dice" },
        { "FruitsVTeddy-8-Prefab", "Octopus" },
        { "FruitsVTeddy-9-Prefab", "Car" },
        { "FruitsVTeddy-10-Prefab", "Tractor" },
        { "SheepTeddy-0-Prefab", "Sheep" },
        { "SheepTeddy-1-Prefab", "Sheep" },
        { "SweetCarton-0-Prefab", "Biscuit" },
        { "SweetCarton-1-Prefab", "Biscuit" },
        { "SweetCarton-2-Prefab", "Biscuit" },
        { "SweetCarton-3-Prefab", "Biscuit" },
        { "SweetCarton-4-Prefab", "Biscuit" },
        { "SweetCarton-5-Prefab", "Biscuit" },
        { "SweetCarton-6-Prefab", "Biscuit" },
        { "SweetCarton-7-Prefab", "Biscuit" },
        { "SweetCarton-8-Prefab", "Biscuit" },
        { "SweetCarton-9-Prefab", "Biscuit" },
        { "SweetCarton-10-Prefab", "Biscuit" },
        { "SweetCarton-11-Prefab", "Biscuit" },
        { "SweetCarton-12-Prefab", "Biscuit" },
        { "SweetCarton-13-Prefab", "Biscuit" },
        { "SweetCarton-14-Prefab", "Biscuit" }
    };
    #endregion

    #region French Ver.
    /// <summary>
    /// French names for the same keys. Accented text such as "Gâteau rond" is ordinary UTF-16, so
    /// the TextMesh Pro font asset that draws it needs those glyphs. Otherwise TextMesh Pro falls
    /// back to its fallback fonts or its missing-glyph character.
    /// </summary>
    private Dictionary<string, string> ItemsNamesFrench = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "Moule à gâteau" },
        { "BigCake-1-Prefab", "Moule à gâteau" },
        { "CakeVCandy-0-Prefab", "Morceau de gâteau" },
        { "CakeVCandy-1-Prefab", "Morceau de gâteau" },
        { "CakeVCandy-2-Prefab", "Morceau de gâteau" },
        { "CakeVCandy-3-Prefab", "Gâteau rond" },
        { "CakeVCandy-4-Prefab", "Gâteau rond" },
        { "CakeVCandy-5-Prefab", "Gâteau rond" },
        { "CakeVCandy-6-Prefab", "Gâteau rond" },
        { "CandyBucket-0-Prefab", "Barbe à papa" },
        { "CandyBucket-1-Prefab", "Barbe à papa" },
        { "CandyBucket-2-Prefab", "Barbe à papa" },
        { "CandyBucket-3-Prefab", "Barbe à papa" },
        { "CandyBucket-4-Prefab", "Barbe à papa" },
        { "CatsTeddy-0-Prefab", "Chat" },
        { "CatsTeddy-1-Prefab", "Chat" },
        { "CatsTeddy-2-Prefab", "Chat" },
        { "CatsTeddy-3-Prefab", "Chat" },
        { "CatsTeddy-4-Prefab", "Chat" },
        { "CatsTeddy-5-Prefab", "Chat" },
        { "CatsTeddy-6-Prefab", "Chat" },
        { "CatsTeddy-7-Prefab", "Chat" },
        { "CatsTeddy-8-Prefab", "Chat" },
        { "CatsTeddy-9-Prefab", "Chat" },
        { "CatsTeddy-10-Prefab", "Chat" },
        { "CircleTeddy-0-Prefab", "Jouet rond" },
        { "CircleTeddy-1-Prefab", "Jouet rond" },
        { "CircleTeddy-2-Prefab", "Jouet rond" },
        { "CircleTeddy-3-Prefab", "Jouet rond" },
        { "CircleTeddy-4-Prefab", "Jouet rond" },
        { "CircleTeddy-5-Prefab", "Jouet rond" },
        { "CircleTeddy-6-Prefab", "Jouet rond" },
        { "CircleTeddy-7-Prefab", "Jouet rond" },
        { "DolphinsTeddy-0-Prefab", "Dauphin" },
        { "DolphinsTeddy-1-Prefab", "Dauphin" },
        { "DolphinsTeddy-2-Prefab", "Dauphin" },
        { "FruitsHTeddy-0-Prefab", "Citron" },
        { "FruitsHTeddy-1-Prefab", "Jouet décoré" },
        { "FruitsHTeddy-2-Prefab", "Étoile" },
        { "FruitsHTeddy-3-Prefab", "Pot" },
        { "FruitsVTeddy-0-Prefab", "Avocat" },
        { "FruitsVTeddy-1-Prefab", "Poire" },
        { "FruitsVTeddy-2-Prefab", "Pomme rouge" },
        { "FruitsVTeddy-3-Prefab", "Pomme verte" },
        { "FruitsVTeddy-4-Prefab", "Canard" },
        { "FruitsVTeddy-5-Prefab", "Balle" },
        { "FruitsVTeddy-6-Prefab", "Chaise" },
        { "FruitsVTeddy-7-Prefab", "Dé" },
        { "FruitsVTeddy-8-Prefab", "Poulpe" },
        { "FruitsVTeddy-9-Prefab", "Voiture" },
        { "FruitsVTeddy-10-Prefab", "Tracteur" },
        { "SheepTeddy-0-Prefab", "Mouton" },
        { "SheepTeddy-1-Prefab", "Mouton" },
        { "SweetCarton-0-Prefab", "Biscuit" },
        { "SweetCarton-1-Prefab", "Biscuit" },
        { "SweetCarton-2-Prefab", "Biscuit" },
        { "SweetCarton-3-Prefab", "Biscuit" },
        { "SweetCarton-4-Prefab", "Biscuit" },
        { "SweetCarton-5-Prefab", "Biscuit" },
        { "SweetCarton-6-Prefab", "Biscuit" },
        { "SweetCarton-7-Prefab", "Biscuit" },
        { "SweetCarton-8-Prefab", "Biscuit" },
        { "SweetCarton-9-Prefab", "Biscuit" },
        { "SweetCarton-10-Prefab", "Biscuit" },
        { "SweetCarton-11-Prefab", "Biscuit" },
        { "SweetCarton-12-Prefab", "Biscuit" },
        { "SweetCarton-13-Prefab", "Biscuit" },
        { "SweetCarton-14-Prefab", "Biscuit" }
    };
    #endregion

    #region German Ver.
    /// <summary>
    /// German names for the same keys. Keys are compared with the default string comparer, which is
    /// ordinal and case-sensitive, so "catsteddy-0-prefab" would not find "CatsTeddy-0-Prefab". A
    /// key must be copied exactly as the prefab is named.
    /// </summary>
    private Dictionary<string, string> ItemsNamesGerman = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "Kuchenform" },
        { "BigCake-1-Prefab", "Kuchenform" },
        { "CakeVCandy-0-Prefab", "Kuchenstück" },
        { "CakeVCandy-1-Prefab", "Kuchenstück" },
        { "CakeVCandy-2-Prefab", "Kuchenstück" },
        { "CakeVCandy-3-Prefab", "Runder Kuchen" },
        { "CakeVCandy-4-Prefab", "Runder Kuchen" },
        { "CakeVCandy-5-Prefab", "Runder Kuchen" },
        { "CakeVCandy-6-Prefab", "Runder Kuchen" },
        { "CandyBucket-0-Prefab", "Zuckerwatte" },
        { "CandyBucket-1-Prefab", "Zuckerwatte" },
        { "CandyBucket-2-Prefab", "Zuckerwatte" },
        { "CandyBucket-3-Prefab", "Zuckerwatte" },
        { "CandyBucket-4-Prefab", "Zuckerwatte" },
        { "CatsTeddy-0-Prefab", "Katze" },
        { "CatsTeddy-1-Prefab", "Katze" },
        { "CatsTeddy-2-Prefab", "Katze" },
        { "CatsTeddy-3-Prefab", "Katze" },
        { "CatsTeddy-4-Prefab", "Katze" },
        { "CatsTeddy-5-Prefab", "Katze" },
        { "CatsTeddy-6-Prefab", "Katze" },
        { "CatsTeddy-7-Prefab", "Katze" },
        { "CatsTeddy-8-Prefab", "Katze" },
        { "CatsTeddy-9-Prefab", "Katze" },
        { "CatsTeddy-10-Prefab", "Katze" },
        { "CircleTeddy-0-Prefab", "Rundes Spielzeug" },
        { "CircleTeddy-1-Prefab", "Rundes Spielzeug" },
        { "CircleTeddy-2-Prefab", "Rundes Spielzeug" },
        { "CircleTeddy-3-Prefab", "Rundes Spielzeug" },
        { "CircleTeddy-4-Prefab", "Rundes Spielzeug" },
        { "CircleTeddy-5-Prefab", "Rundes Spielzeug" },
        { "CircleTeddy-6-Prefab", "Rundes Spielzeug" },
        { "CircleTeddy-7-Prefab", "Rundes Spielzeug" },
        { "DolphinsTeddy-0-Prefab", "Delfin" },
        { "DolphinsTeddy-1-Prefab", "Delfin" },
        { "DolphinsTeddy-2-Prefab", "Delfin" },
        { "FruitsHTeddy-0-Prefab", "Zitrone" },
        { "FruitsHTeddy-1-Prefab", "Verziertes Spielzeug" },
        { "FruitsHTeddy-2-Prefab", "Stern" },
        { "FruitsHTeddy-3-Prefab", "Topf" },
        { "FruitsVTeddy-0-Prefab", "Avocado" },
        { "FruitsVTeddy-1-Prefab", "Birne" },
        { "FruitsVTeddy-2-Prefab", "Roter Apfel" },
        { "FruitsVTeddy-3-Prefab", "Grüner Apfel" },
        { "FruitsVTeddy-4-Prefab", "Ente" },
        { "FruitsVTeddy-5-Prefab", "Ball" },
        { "FruitsVTeddy-6-Prefab", "Stuhl" },
        { "FruitsVTeddy-7-Prefab", "Würfel" },
        { "FruitsVTeddy-8-Prefab", "Oktopus" },
        { "FruitsVTeddy-9-Prefab", "Auto" },
        { "FruitsVTeddy-10-Prefab", "Traktor" },
        { "SheepTeddy-0-Prefab", "Schaf" },
        { "SheepTeddy-1-Prefab", "Schaf" },
        { "SweetCarton-0-Prefab", "Keks" },
        { "SweetCarton-1-Prefab", "Keks" },
        { "SweetCarton-2-Prefab", "Keks" },
        { "SweetCarton-3-Prefab", "Keks" },
        { "SweetCarton-4-Prefab", "Keks" },
        { "SweetCarton-5-Prefab", "Keks" },
        { "SweetCarton-6-Prefab", "Keks" },
        { "SweetCarton-7-Prefab", "Keks" },
        { "SweetCarton-8-Prefab", "Keks" },
        { "SweetCarton-9-Prefab", "Keks" },
        { "SweetCarton-10-Prefab", "Keks" },
        { "SweetCarton-11-Prefab", "Keks" },
        { "SweetCarton-12-Prefab", "Keks" },
        { "SweetCarton-13-Prefab", "Keks" },
        { "SweetCarton-14-Prefab", "Keks" }
    };
    #endregion

    #region Russian Ver.
    /// <summary>
    /// Russian names for the same keys. Each key carries a zero-based variant index after the first
    /// dash: CatsTeddy runs 0 to 10 and SweetCarton runs 0 to 14. That index is the second part
    /// that the category methods keep when they build a license id.
    /// </summary>
    private Dictionary<string, string> ItemsNamesRussian = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "Форма для торта" },
        { "BigCake-1-Prefab", "Форма для торта" },
        { "CakeVCandy-0-Prefab", "Кусок торта" },
        { "CakeVCandy-1-Prefab", "Кусок торта" },
        { "CakeVCandy-2-Prefab", "Кусок торта" },
        { "CakeVCandy-3-Prefab", "Круглый торт" },
        { "CakeVCandy-4-Prefab", "Круглый торт" },
        { "CakeVCandy-5-Prefab", "Круглый торт" },
        { "CakeVCandy-6-Prefab", "Круглый торт" },
        { "CandyBucket-0-Prefab", "Сахарная вата" },
        { "CandyBucket-1-Prefab", "Сахарная вата" },
        { "CandyBucket-2-Prefab", "Сахарная вата" },
        { "CandyBucket-3-Prefab", "Сахарная вата" },
        { "CandyBucket-4-Prefab", "Сахарная вата" },
        { "CatsTeddy-0-Prefab", "Кошка" },
        { "CatsTeddy-1-Prefab", "Кошка" },
        { "CatsTeddy-2-Prefab", "Кошка" },
        { "CatsTeddy-3-Prefab", "Кошка" },
        { "CatsTeddy-4-Prefab", "Кошка" },
        { "CatsTeddy-5-Prefab", "Кошка" },
        { "CatsTeddy-6-Prefab", "Кошка" },
        { "CatsTeddy-7-Prefab", "Кошка" },
        { "CatsTeddy-8-Prefab", "Кошка" },
        { "CatsTeddy-9-Prefab", "Кошка" },
        { "CatsTeddy-10-Prefab", "Кошка" },
        { "CircleTeddy-0-Prefab", "Круглая игрушка" },
        { "CircleTeddy-1-Prefab", "Круглая игрушка" },
        { "CircleTeddy-2-Prefab", "Круглая игрушка" },
        { "CircleTeddy-3-Prefab", "Круглая игрушка" },
        { "CircleTeddy-4-Prefab", "Круглая игрушка" },
        { "CircleTeddy-5-Prefab", "Круглая игрушка" },
        { "CircleTeddy-6-Prefab", "Круглая игрушка" },
        { "CircleTeddy-7-Prefab", "Круглая игрушка" },
        { "DolphinsTeddy-0-Prefab", "Дельфин" },
        { "DolphinsTeddy-1-Prefab", "Дельфин" },
        { "DolphinsTeddy-2-Prefab", "Дельфин" },
        { "FruitsHTeddy-0-Prefab", "Лимон" },
        { "FruitsHTeddy-1-Prefab", "Украшенная игрушка" },
        { "FruitsHTeddy-2-Prefab", "Звезда" },
        { "FruitsHTeddy-3-Prefab", "Горшок" },
        { "FruitsVTeddy-0-Prefab", "Авокадо" },
        { "FruitsVTeddy-1-Prefab", "Груша" },
        { "FruitsVTeddy-2-Prefab", "Красное яблоко" },
        { "FruitsVTeddy-3-Prefab", "Зеленое яблоко" },
        { "FruitsVTeddy-4-Prefab", "Утка" },
        { "FruitsVTeddy-5-Prefab", "Мяч" },
        { "FruitsVTeddy-6-Prefab", "Стул" },
        { "FruitsVTeddy-7-Prefab", "Игральная кость" },
        { "FruitsVTeddy-8-Prefab", "Осьминог" },
        { "FruitsVTeddy-9-Prefab", "Машина" },
        { "FruitsVTeddy-10-Prefab", "Трактор" },
        { "SheepTeddy-0-Prefab", "Овца" },
        { "SheepTeddy-1-Prefab", "Овца" },
        { "SweetCarton-0-Prefab", "Бисквит" },
        { "SweetCarton-1-Prefab", "Бисквит" },
        { "SweetCarton-2-Prefab", "Бисквит" },
        { "SweetCarton-3-Prefab", "Бисквит" },
        { "SweetCarton-4-Prefab", "Бисквит" },
        { "SweetCarton-5-Prefab", "Бисквит" },
        { "SweetCarton-6-Prefab", "Бисквит" },
        { "SweetCarton-7-Prefab", "Бисквит" },
        { "SweetCarton-8-Prefab", "Бисквит" },
        { "SweetCarton-9-Prefab", "Бисквит" },
        { "SweetCarton-10-Prefab", "Бисквит" },
        { "SweetCarton-11-Prefab", "Бисквит" },
        { "SweetCarton-12-Prefab", "Бисквит" },
        { "SweetCarton-13-Prefab", "Бисквит" },
        { "SweetCarton-14-Prefab", "Бисквит" }
    };
    #endregion

    #region Chinese Ver.
    /// <summary>
    /// Chinese names for the same keys. Field initializers run per instance, so every
    /// ShoppingScript component builds its own copy of this and every other name table when it is
    /// created.
    /// </summary>
    private Dictionary<string, string> ItemsNamesChinese = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "蛋糕模具" },
        { "BigCake-1-Prefab", "蛋糕模具" },
        { "CakeVCandy-0-Prefab", "蛋糕块" },
        { "CakeVCandy-1-Prefab", "蛋糕块" },
        { "CakeVCandy-2-Prefab", "蛋糕块" },
        { "CakeVCandy-3-Prefab", "圆形蛋糕" },
        { "CakeVCandy-4-Prefab", "圆形蛋糕" },
        { "CakeVCandy-5-Prefab", "圆形蛋糕" },
        { "CakeVCandy-6-Prefab", "圆形蛋糕" },
        { "CandyBucket-0-Prefab", "棉花糖" },
        { "CandyBucket-1-Prefab", "棉花糖" },
        { "CandyBucket-2-Prefab", "棉花糖" },
        { "CandyBucket-3-Prefab", "棉花糖" },
        { "CandyBucket-4-Prefab", "棉花糖" },
        { "CatsTeddy-0-Prefab", "猫" },
        { "CatsTeddy-1-Prefab", "猫" },
        { "CatsTeddy-2-Prefab", "猫" },
        { "CatsTeddy-3-Prefab", "猫" },
        { "CatsTeddy-4-Prefab", "猫" },
        { "CatsTeddy-5-Prefab", "猫" },
        { "CatsTeddy-6-Prefab", "猫" },
        { "CatsTeddy-7-Prefab", "猫" },
        { "CatsTeddy-8-Prefab", "猫" },
        { "CatsTeddy-9-Prefab", "猫" },
        { "CatsTeddy-10-Prefab", "猫" },
        { "CircleTeddy-0-Prefab", "圆形玩具" },
        { "CircleTeddy-1-Prefab", "圆形玩具" },
        { "CircleTeddy-2-Prefab", "圆形玩具" },
        { "CircleTeddy-3-Prefab", "圆形玩具" },
        { "CircleTeddy-4-Prefab", "圆形玩具" },
        { "CircleTeddy-5-Prefab", "圆形玩具" },
        { "CircleTeddy-6-Prefab", "圆形玩具" },
        { "CircleTeddy-7-Prefab", "圆形玩具" },
        { "DolphinsTeddy-0-Prefab", "海豚" },
        { "DolphinsTeddy-1-Prefab", "海豚" },
        { "DolphinsTeddy-2-Prefab", "海豚" },
        { "FruitsHTeddy-0-Prefab", "柠檬" },
        { "FruitsHTeddy-1-Prefab", "装饰玩具" },
        { "FruitsHTeddy-2-Prefab", "星星" },
        { "FruitsHTeddy-3-Prefab", "锅" },
        { "FruitsVTeddy-0-Prefab", "鳄梨" },
        { "FruitsVTeddy-1-Prefab", "梨" },
        { "FruitsVTeddy-2-Prefab", "红苹果" },
        { "FruitsVTeddy-3-Prefab", "青苹果" },
        { "FruitsVTeddy-4-Prefab", "鸭子" },
        { "FruitsVTeddy-5-Prefab", "球" },
        { "FruitsVTeddy-6-Prefab", "椅子" },
        { "FruitsVTeddy-7-Prefab", "骰子" },
        { "FruitsVTeddy-8-Prefab", "章鱼" },
        { "FruitsVTeddy-9-Prefab", "车" },
        { "FruitsVTeddy-10-Prefab", "拖拉机" },
        { "SheepTeddy-0-Prefab", "羊" },
        { "SheepTeddy-1-Prefab", "羊" },
        { "SweetCarton-0-Prefab", "饼干" },
        { "SweetCarton-1-Prefab", "饼干" },
        { "SweetCarton-2-Prefab", "饼干" },
        { "SweetCarton-3-Prefab", "饼干" },
        { "SweetCarton-4-Prefab", "饼干" },
        { "SweetCarton-5-Prefab", "饼干" },
        { "SweetCarton-6-Prefab", "饼干" },
        { "SweetCarton-7-Prefab", "饼干" },
        { "SweetCarton-8-Prefab", "饼干" },
        { "SweetCarton-9-Prefab", "饼干" },
        { "SweetCarton-10-Prefab", "饼干" },
        { "SweetCarton-11-Prefab", "饼干" },
        { "SweetCarton-12-Prefab", "饼干" },
        { "SweetCarton-13-Prefab", "饼干" },
        { "SweetCarton-14-Prefab", "饼干" }
    };

    #endregion

    #region Dutch Ver.
    /// <summary>
    /// Dutch names for the same keys. Dictionary lookups hash the key, so the cost of finding one
    /// name does not grow with the number of entries. Adding more variants to a category only needs
    /// one new pair per table.
    /// </summary>
    private Dictionary<string, string> ItemsNamesDutch = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "Taartvorm" },
        { "BigCake-1-Prefab", "Taartvorm" },
        { "CakeVCandy-0-Prefab", "Stuk taart" },
        { "CakeVCandy-1-Prefab", "Stuk taart" },
        { "CakeVCandy-2-Prefab", "Stuk taart" },
        { "CakeVCandy-3-Prefab", "Ronde taart" },
        { "CakeVCandy-4-Prefab", "Ronde taart" },
        { "CakeVCandy-5-Prefab", "Ronde taart" },
        { "CakeVCandy-6-Prefab", "Ronde taart" },
        { "CandyBucket-0-Prefab", "Suikerspin" },
        { "CandyBucket-1-Prefab", "Suikerspin" },
        { "CandyBucket-2-Prefab", "Suikerspin" },
        { "CandyBucket-3-Prefab", "Suikerspin" },
        { "CandyBucket-4-Prefab", "Suikerspin" },
        { "CatsTeddy-0-Prefab", "Kat" },
        { "CatsTeddy-1-Prefab", "Kat" },
        { "CatsTeddy-2-Prefab", "Kat" },
        { "CatsTeddy-3-Prefab", "Kat" },
        { "CatsTeddy-4-Prefab", "Kat" },
        { "CatsTeddy-5-Prefab", "Kat" },
        { "CatsTeddy-6-Prefab", "Kat" },
        { "CatsTeddy-7-Prefab", "Kat" },
        { "CatsTeddy-8-Prefab", "Kat" },
        { "CatsTeddy-9-Prefab", "Kat" },
        { "CatsTeddy-10-Prefab", "Kat" },
        { "CircleTeddy-0-Prefab", "Rond speeltje" },
        { "CircleTeddy-1-Prefab", "Rond speeltje" },
        { "CircleTeddy-2-Prefab", "Rond speeltje" },
        { "CircleTeddy-3-Prefab", "Rond speeltje" },
        { "CircleTeddy-4-Prefab", "Rond speeltje" },
        { "CircleTeddy-5-Prefab", "Rond speeltje" },
        { "CircleTeddy-6-Prefab", "Rond speeltje" },
        { "CircleTeddy-7-Prefab", "Rond speeltje" },
        { "DolphinsTeddy-0-Prefab", "Dolfijn" },
        { "DolphinsTeddy-1-Prefab", "Dolfijn" },
        { "DolphinsTeddy-2-Prefab", "Dolfijn" },
        { "FruitsHTeddy-0-Prefab", "Citroen" },
        { "FruitsHTeddy-1-Prefab", "Versierd speelgoed" },
        { "FruitsHTeddy-2-Prefab", "Ster" },
        { "FruitsHTeddy-3-Prefab", "Pot" },
        { "FruitsVTeddy-0-Prefab", "Avocado" },
        { "FruitsVTeddy-1-Prefab", "Peer" },
        { "FruitsVTeddy-2-Prefab", "Rode appel" },
        { "FruitsVTeddy-3-Prefab", "Groene appel" },
        { "FruitsVTeddy-4-Prefab", "Eend" },
        { "FruitsVTeddy-5-Prefab", "Bal" },
        { "FruitsVTeddy-6-Prefab", "Stoel" },
        { "FruitsVTeddy-7-Prefab", "Dobbelsteen" },
        { "FruitsVTeddy-8-Prefab", "Octopus" },
        { "FruitsVTeddy-9-Prefab", "Auto" },
        { "FruitsVTeddy-10-Prefab", "Tractor" },
        { "SheepTeddy-0-Prefab", "Schaap" },
        { "SheepTeddy-1-Prefab", "Schaap" },
        { "SweetCarton-0-Prefab", "Koekje" },
        { "SweetCarton-1-Prefab", "Koekje" },
        { "SweetCarton-2-Prefab", "Koekje" },
        { "SweetCarton-3-Prefab", "Koekje" },
        { "SweetCarton-4-Prefab", "Koekje" },
        { "SweetCarton-5-Prefab", "Koekje" },
        { "SweetCarton-6-Prefab", "Koekje" },
        { "SweetCarton-7-Prefab", "Koekje" },
        { "SweetCarton-8-Prefab", "Koekje" },
        { "SweetCarton-9-Prefab", "Koekje" },
        { "SweetCarton-10-Prefab", "Koekje" },
        { "SweetCarton-11-Prefab", "Koekje" },
        { "SweetCarton-12-Prefab", "Koekje" },
        { "SweetCarton-13-Prefab", "Koekje" },
        { "SweetCarton-14-Prefab", "Koekje" }
    };
    #endregion

    #region Italian Ver.
    /// <summary>
    /// Italian names for the same keys; for example "FruitsHTeddy-3-Prefab" gives "Pentola" and
    /// "FruitsVTeddy-7-Prefab" gives "Dado". Values may repeat freely; only keys must be unique
    /// within a table.
    /// </summary>
    private Dictionary<string, string> ItemsNamesItalian = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "Stampo per torta" },
        { "BigCake-1-Prefab", "Stampo per torta" },
        { "CakeVCandy-0-Prefab", "Fetta di torta" },
        { "CakeVCandy-1-Prefab", "Fetta di torta" },
        { "CakeVCandy-2-Prefab", "Fetta di torta" },
        { "CakeVCandy-3-Prefab", "Torta rotonda" },
        { "CakeVCandy-4-Prefab", "Torta rotonda" },
        { "CakeVCandy-5-Prefab", "Torta rotonda" },
        { "CakeVCandy-6-Prefab", "Torta rotonda" },
        { "CandyBucket-0-Prefab", "Zucchero filato" },
        { "CandyBucket-1-Prefab", "Zucchero filato" },
        { "CandyBucket-2-Prefab", "Zucchero filato" },
        { "CandyBucket-3-Prefab", "Zucchero filato" },
        { "CandyBucket-4-Prefab", "Zucchero filato" },
        { "CatsTeddy-0-Prefab", "Gatto" },
        { "CatsTeddy-1-Prefab", "Gatto" },
        { "CatsTeddy-2-Prefab", "Gatto" },
        { "CatsTeddy-3-Prefab", "Gatto" },
        { "CatsTeddy-4-Prefab", "Gatto" },
        { "CatsTeddy-5-Prefab", "Gatto" },
        { "CatsTeddy-6-Prefab", "Gatto" },
        { "CatsTeddy-7-Prefab", "Gatto" },
        { "CatsTeddy-8-Prefab", "Gatto" },
        { "CatsTeddy-9-Prefab", "Gatto" },
        { "CatsTeddy-10-Prefab", "Gatto" },
        { "CircleTeddy-0-Prefab", "Giocattolo rotondo" },
        { "CircleTeddy-1-Prefab", "Giocattolo rotondo" },
        { "CircleTeddy-2-Prefab", "Giocattolo rotondo" },
        { "CircleTeddy-3-Prefab", "Giocattolo rotondo" },
        { "CircleTeddy-4-Prefab", "Giocattolo rotondo" },
        { "CircleTeddy-5-Prefab", "Giocattolo rotondo" },
        { "CircleTeddy-6-Prefab", "Giocattolo rotondo" },
        { "CircleTeddy-7-Prefab", "Giocattolo rotondo" },
        { "DolphinsTeddy-0-Prefab", "Delfino" },
        { "DolphinsTeddy-1-Prefab", "Delfino" },
        { "DolphinsTeddy-2-Prefab", "Delfino" },
        { "FruitsHTeddy-0-Prefab", "Limone" },
        { "FruitsHTeddy-1-Prefab", "Giocattolo decorato" },
        { "FruitsHTeddy-2-Prefab", "Stella" },
        { "FruitsHTeddy-3-Prefab", "Pentola" },
        { "FruitsVTeddy-0-Prefab", "Avocado" },
        { "FruitsVTeddy-1-Prefab", "Pera" },
        { "FruitsVTeddy-2-Prefab", "Mela rossa" },
        { "FruitsVTeddy-3-Prefab", "Mela verde" },
        { "FruitsVTeddy-4-Prefab", "Anatra" },
        { "FruitsVTeddy-5-Prefab", "Palla" },
        { "FruitsVTeddy-6-Prefab", "Sedia" },
        { "FruitsVTeddy-7-Prefab", "Dado" },
        { "FruitsVTeddy-8-Prefab", "Polpo" },
        { "FruitsVTeddy-9-Prefab", "Auto" },
        { "FruitsVTeddy-10-Prefab", "Trattore" },
        { "SheepTeddy-0-Prefab", "Pecora" },
        { "SheepTeddy-1-Prefab", "Pecora" },
        { "SweetCarton-0-Prefab", "Biscotto" },
        { "SweetCarton-1-Prefab", "Biscotto" },
        { "SweetCarton-2-Prefab", "Biscotto" },
        { "SweetCarton-3-Prefab", "Biscotto" },
        { "SweetCarton-4-Prefab", "Biscotto" },
        { "SweetCarton-5-Prefab", "Biscotto" },
        { "SweetCarton-6-Prefab", "Biscotto" },
        { "SweetCarton-7-Prefab", "Biscotto" },
        { "SweetCarton-8-Prefab", "Biscotto" },
        { "SweetCarton-9-Prefab", "Biscotto" },
        { "SweetCarton-10-Prefab", "Biscotto" },
        { "SweetCarton-11-Prefab", "Biscotto" },
        { "SweetCarton-12-Prefab", "Biscotto" },
        { "SweetCarton-13-Prefab", "Biscotto" },
        { "SweetCarton-14-Prefab", "Biscotto" }
    };
    #endregion

    #region Spanish Ver.
    /// <summary>
    /// Spanish names for the same keys; for example "FruitsVTeddy-0-Prefab" gives "Aguacate" and
    /// "DolphinsTeddy-1-Prefab" gives "Delfín". A new key added to one table and not the others
    /// raises no error until a lookup asks the table that lacks it.
    /// </summary>
    private Dictionary<string, string> ItemsNamesSpanish = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "Molde de pastel" },
        { "BigCake-1-Prefab", "Molde de pastel" },
        { "CakeVCandy-0-Prefab", "Pedazo de pastel" },
        { "CakeVCandy-1-Prefab", "Pedazo de pastel" },
        { "CakeVCandy-2-Prefab", "Pedazo de pastel" },
        { "CakeVCandy-3-Prefab", "Pastel redondo" },
        { "CakeVCandy-4-Prefab", "Pastel redondo" },
        { "CakeVCandy-5-Prefab", "Pastel redondo" },
        { "CakeVCandy-6-Prefab", "Pastel redondo" },
        { "CandyBucket-0-Prefab", "Algodón de azúcar" },
        { "CandyBucket-1-Prefab", "Algodón de azúcar" },
        { "CandyBucket-2-Prefab", "Algodón de azúcar" },
        { "CandyBucket-3-Prefab", "Algodón de azúcar" },
        { "CandyBucket-4-Prefab", "Algodón de azúcar" },
        { "CatsTeddy-0-Prefab", "Gato" },
        { "CatsTeddy-1-Prefab", "Gato" },
        { "CatsTeddy-2-Prefab", "Gato" },
        { "CatsTeddy-3-Prefab", "Gato" },
        { "CatsTeddy-4-Prefab", "Gato" },
        { "CatsTeddy-5-Prefab", "Gato" },
        { "CatsTeddy-6-Prefab", "Gato" },
        { "CatsTeddy-7-Prefab", "Gato" },
        { "CatsTeddy-8-Prefab", "Gato" },
        { "CatsTeddy-9-Prefab", "Gato" },
        { "CatsTeddy-10-Prefab", "Gato" },
        { "CircleTeddy-0-Prefab", "Juguete redondo" },
        { "CircleTeddy-1-Prefab", "Juguete redondo" },
        { "CircleTeddy-2-Prefab", "Juguete redondo" },
        { "CircleTeddy-3-Prefab", "Juguete redondo" },
        { "CircleTeddy-4-Prefab", "Juguete redondo" },
        { "CircleTeddy-5-Prefab", "Juguete redondo" },
        { "CircleTeddy-6-Prefab", "Juguete redondo" },
        { "CircleTeddy-7-Prefab", "Juguete redondo" },
        { "DolphinsTeddy-0-Prefab", "Delfín" },
        { "DolphinsTeddy-1-Prefab", "Delfín" },
        { "DolphinsTeddy-2-Prefab", "Delfín" },
        { "FruitsHTeddy-0-Prefab", "Limón" },
        { "FruitsHTeddy-1-Prefab", "Juguete decorado" },
        { "FruitsHTeddy-2-Prefab", "Estrella" },
        { "FruitsHTeddy-3-Prefab", "Olla" },
        { "FruitsVTeddy-0-Prefab", "Aguacate" },
        { "FruitsVTeddy-1-Prefab", "Pera" },
        { "FruitsVTeddy-2-Prefab", "Manzana roja" },
        { "FruitsVTeddy-3-Prefab", "Manzana verde" },
        { "FruitsVTeddy-4-Prefab", "Pato" },
        { "FruitsVTeddy-5-Prefab", "Pelota" },
        { "FruitsVTeddy-6-Prefab", "Silla" },
        { "FruitsVTeddy-7-Prefab", "Dado" },
        { "FruitsVTeddy-8-Prefab", "Pulpo" },
        { "FruitsVTeddy-9-Prefab", "Carro" },
        { "FruitsVTeddy-10-Prefab", "Tractor" },
        { "SheepTeddy-0-Prefab", "Oveja" },
        { "SheepTeddy-1-Prefab", "Oveja" },
        { "SweetCarton-0-Prefab", "Galleta" },
        { "SweetCarton-1-Prefab", "Galleta" },
        { "SweetCarton-2-Prefab", "Galleta" },
        { "SweetCarton-3-Prefab", "Galleta" },
        { "SweetCarton-4-Prefab", "Galleta" },
        { "SweetCarton-5-Prefab", "Galleta" },
        { "SweetCarton-6-Prefab", "Galleta" },
        { "SweetCarton-7-Prefab", "Galleta" },
        { "SweetCarton-8-Prefab", "Galleta" },
        { "SweetCarton-9-Prefab", "Galleta" },
        { "SweetCarton-10-Prefab", "Galleta" },
        { "SweetCarton-11-Prefab", "Galleta" },
        { "SweetCarton-12-Prefab", "Galleta" },
        { "SweetCarton-13-Prefab", "Galleta" },
        { "SweetCarton-14-Prefab", "Galleta" }
    };

    #endregion

    #region Portuguese Ver.
    /// <summary>
    /// Portuguese names for the same keys. Text is stored and returned exactly as written; for
    /// example "FruitsVTeddy-2-Prefab" gives "Maçã vermelha", and no normalisation happens on the
    /// way to the label.
    /// </summary>
    private Dictionary<string, string> ItemsNamesPortuguese = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "Forma de bolo" },
        { "BigCake-1-Prefab", "Forma de bolo" },
        { "CakeVCandy-0-Prefab", "Pedaco de bolo" },
        { "CakeVCandy-1-Prefab", "Pedaco de bolo" },
        { "CakeVCandy-2-Prefab", "Pedaco de bolo" },
        { "CakeVCandy-3-Prefab", "Bolo redondo" },
        { "CakeVCandy-4-Prefab", "Bolo redondo" },
        { "CakeVCandy-5-Prefab", "Bolo redondo" },
        { "CakeVCandy-6-Prefab", "Bolo redondo" },
        { "CandyBucket-0-Prefab", "Algodao doce" },
        { "CandyBucket-1-Prefab", "Algodao doce" },
        { "CandyBucket-2-Prefab", "Algodao doce" },
        { "CandyBucket-3-Prefab", "Algodao doce" },
        { "CandyBucket-4-Prefab", "Algodao doce" },
        { "CatsTeddy-0-Prefab", "Gato" },
        { "CatsTeddy-1-Prefab", "Gato" },
        { "CatsTeddy-2-Prefab", "Gato" },
        { "CatsTeddy-3-Prefab", "Gato" },
        { "CatsTeddy-4-Prefab", "Gato" },
        { "CatsTeddy-5-Prefab", "Gato" },
        { "CatsTeddy-6-Prefab", "Gato" },
        { "CatsTeddy-7-Prefab", "Gato" },
        { "CatsTeddy-8-Prefab", "Gato" },
        { "CatsTeddy-9-Prefab", "Gato" },
        { "CatsTeddy-10-Prefab", "Gato" },
        { "CircleTeddy-0-Prefab", "Brinquedo redondo" },
        { "CircleTeddy-1-Prefab", "Brinquedo redondo" },
        { "CircleTeddy-2-Prefab", "Brinquedo redondo" },
        { "CircleTeddy-3-Prefab", "Brinquedo redondo" },
        { "CircleTeddy-4-Prefab", "Brinquedo redondo" },
        { "CircleTeddy-5-Prefab", "Brinquedo redondo" },
        { "CircleTeddy-6-Prefab", "Brinquedo redondo" },
        { "CircleTeddy-7-Prefab", "Brinquedo redondo" },
        { "DolphinsTeddy-0-Prefab", "Golfinho" },
        { "DolphinsTeddy-1-Prefab", "Golfinho" },
        { "DolphinsTeddy-2-Prefab", "Golfinho" },
        { "FruitsHTeddy-0-Prefab", "Limao" },
        { "FruitsHTeddy-1-Prefab", "Brinquedo decorado" },
        { "FruitsHTeddy-2-Prefab", "Estrela" },
        { "FruitsHTeddy-3-Prefab", "Panela" },
        { "FruitsVTeddy-0-Prefab", "Abacate" },
        { "FruitsVTeddy-1-Prefab", "Pera" },
        { "FruitsVTeddy-2-Prefab", "Maçã vermelha" },
        { "FruitsVTeddy-3-Prefab", "Maçã verde" },
        { "FruitsVTeddy-4-Prefab", "Pato" },
        { "FruitsVTeddy-5-Prefab", "Bola" },
        { "FruitsVTeddy-6-Prefab", "Cadeira" },
        { "FruitsVTeddy-7-Prefab", "Dado" },
        { "FruitsVTeddy-8-Prefab", "Polvo" },
        { "FruitsVTeddy-9-Prefab", "Carro" },
        { "FruitsVTeddy-10-Prefab", "Trator" },
        { "SheepTeddy-0-Prefab", "Ovelha" },
        { "SheepTeddy-1-Prefab", "Ovelha" },
        { "SweetCarton-0-Prefab", "Biscoito" },
        { "SweetCarton-1-Prefab", "Biscoito" },
        { "SweetCarton-2-Prefab", "Biscoito" },
        { "SweetCarton-3-Prefab", "Biscoito" },
        { "SweetCarton-4-Prefab", "Biscoito" },
        { "SweetCarton-5-Prefab", "Biscoito" },
        { "SweetCarton-6-Prefab", "Biscoito" },
        { "SweetCarton-7-Prefab", "Biscoito" },
        { "SweetCarton-8-Prefab", "Biscoito" },
        { "SweetCarton-9-Prefab", "Biscoito" },
        { "SweetCarton-10-Prefab", "Biscoito" },
        { "SweetCarton-11-Prefab", "Biscoito" },
        { "SweetCarton-12-Prefab", "Biscoito" },
        { "SweetCarton-13-Prefab", "Biscoito" },
        { "SweetCarton-14-Prefab", "Biscoito" }
    };
    #endregion

    #region Korean Ver.
    /// <summary>
    /// Korean names for the same keys. Hangul needs a font asset with those glyphs, as the French
    /// accents do; the keys themselves stay plain ASCII.
    /// </summary>
    private Dictionary<string, string> ItemsNamesKorean = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "케이크 틀" },
        { "BigCake-1-Prefab", "케이크 틀" },
        { "CakeVCandy-0-Prefab", "케이크 조각" },
        { "CakeVCandy-1-Prefab", "케이크 조각" },
        { "CakeVCandy-2-Prefab", "케이크 조각" },
        { "CakeVCandy-3-Prefab", "둥근 케이크" },
        { "CakeVCandy-4-Prefab", "둥근 케이크" },
        { "CakeVCandy-5-Prefab", "둥근 케이크" },
        { "CakeVCandy-6-Prefab", "둥근 케이크" },
        { "CandyBucket-0-Prefab", "솜사탕" },
        { "CandyBucket-1-Prefab", "솜사탕" },
        { "CandyBucket-2-Prefab", "솜사탕" },
        { "CandyBucket-3-Prefab", "솜사탕" },
        { "CandyBucket-4-Prefab", "솜사탕" },
        { "CatsTeddy-0-Prefab", "고양이" },
        { "CatsTeddy-1-Prefab", "고양이" },
        { "CatsTeddy-2-Prefab", "고양이" },
        { "CatsTeddy-3-Prefab", "고양이" },
        { "CatsTeddy-4-Prefab", "고양이" },
        { "CatsTeddy-5-Prefab", "고양이" },
        { "CatsTeddy-6-Prefab", "고양이" },
        { "CatsTeddy-7-Prefab", "고양이" },
        { "CatsTeddy-8-Prefab", "고양이" },
        { "CatsTeddy-9-Prefab", "고양이" },
        { "CatsTeddy-10-Prefab", "고양이" },
        { "CircleTeddy-0-Prefab", "둥근 장난감" },
        { "CircleTeddy-1-Prefab", "둥근 장난감" },
        { "CircleTeddy-2-Prefab", "둥근 장난감" },
        { "CircleTeddy-3-Prefab", "둥근 장난감" },
        { "CircleTeddy-4-Prefab", "둥근 장난감" },
        { "CircleTeddy-5-Prefab", "둥근 장난감" },
        { "CircleTeddy-6-Prefab", "둥근 장난감" },
        { "CircleTeddy-7-Prefab", "둥근 장난감" },
        { "DolphinsTeddy-0-Prefab", "돌고래" },
        { "DolphinsTeddy-1-Prefab", "돌고래" },
        { "DolphinsTeddy-2-Prefab", "돌고래" },
        { "FruitsHTeddy-0-Prefab", "레몬" },
        { "FruitsHTeddy-1-Prefab", "장식된 장난감" },
        { "FruitsHTeddy-2-Prefab", "별" },
        { "FruitsHTeddy-3-Prefab", "냄비" },
        { "FruitsVTeddy-0-Prefab", "아보카도" },
        { "FruitsVTeddy-1-Prefab", "배" },
        { "FruitsVTeddy-2-Prefab", "빨간 사과" },
        { "FruitsVTeddy-3-Prefab", "녹색 사과" },
        { "FruitsVTeddy-4-Prefab", "오리" },
        { "FruitsVTeddy-5-Prefab", "공" },
        { "FruitsVTeddy-6-Prefab", "의자" },
        { "FruitsVTeddy-7-Prefab", "주사위" },
        { "FruitsVTeddy-8-Prefab", "문어" },
        { "FruitsVTeddy-9-Prefab", "차" },
        { "FruitsVTeddy-10-Prefab", "트랙터" },
        { "SheepTeddy-0-Prefab", "양" },
        { "SheepTeddy-1-Prefab", "양" },
        { "SweetCarton-0-Prefab", "비스킷" },
        { "SweetCarton-1-Prefab", "비스킷" },
        { "SweetCarton-2-Prefab", "비스킷" },
        { "SweetCarton-3-Prefab", "비스킷" },
        { "SweetCarton-4-Prefab", "비스킷" },
        { "SweetCarton-5-Prefab", "비스킷" },
        { "SweetCarton-6-Prefab", "비스킷" },
        { "SweetCarton-7-Prefab", "비스킷" },
        { "SweetCarton-8-Prefab", "비스킷" },
        { "SweetCarton-9-Prefab", "비스킷" },
        { "SweetCarton-10-Prefab", "비스킷" },
        { "SweetCarton-11-Prefab", "비스킷" },
        { "SweetCarton-12-Prefab", "비스킷" },
        { "SweetCarton-13-Prefab", "비스킷" },
        { "SweetCarton-14-Prefab", "비스킷" }
    };
    #endregion

    #region Japanese Ver.
    /// <summary>
    /// Japanese names for the same keys; for example "FruitsVTeddy-10-Prefab" gives "トラクター". These
    /// are plain string values with no per-language processing, so they render as stored.
    /// </summary>
    private Dictionary<string, string> ItemsNamesJapanese = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "ケーキ型" },
        { "BigCake-1-Prefab", "ケーキ型" },
        { "CakeVCandy-0-Prefab", "ケーキの一切れ" },
        { "CakeVCandy-1-Prefab", "ケーキの一切れ" },
        { "CakeVCandy-2-Prefab", "ケーキの一切れ" },
        { "CakeVCandy-3-Prefab", "丸いケーキ" },
        { "CakeVCandy-4-Prefab", "丸いケーキ" },
        { "CakeVCandy-5-Prefab", "丸いケーキ" },
        { "CakeVCandy-6-Prefab", "丸いケーキ" },
        { "CandyBucket-0-Prefab", "綿菓子" },
        { "CandyBucket-1-Prefab", "綿菓子" },
        { "CandyBucket-2-Prefab", "綿菓子" },
        { "CandyBucket-3-Prefab", "綿菓子" },
        { "CandyBucket-4-Prefab", "綿菓子" },
        { "CatsTeddy-0-Prefab", "猫" },
        { "CatsTeddy-1-Prefab", "猫" },
        { "CatsTeddy-2-Prefab", "猫" },
        { "CatsTeddy-3-Prefab", "猫" },
        { "CatsTeddy-4-Prefab", "猫" },
        { "CatsTeddy-5-Prefab", "猫" },
        { "CatsTeddy-6-Prefab", "猫" },
        { "CatsTeddy-7-Prefab", "猫" },
        { "CatsTeddy-8-Prefab", "猫" },
        { "CatsTeddy-9-Prefab", "猫" },
        { "CatsTeddy-10-Prefab", "猫" },
        { "CircleTeddy-0-Prefab", "丸いおもちゃ" },
        { "CircleTeddy-1-Prefab", "丸いおもちゃ" },
        { "CircleTeddy-2-Prefab", "丸いおもちゃ" },
        { "CircleTeddy-3-Prefab", "丸いおもちゃ" },
        { "CircleTeddy-4-Prefab", "丸いおもちゃ" },
        { "CircleTeddy-5-Prefab", "丸いおもちゃ" },
        { "CircleTeddy-6-Prefab", "丸いおもちゃ" },
        { "CircleTeddy-7-Prefab", "丸いおもちゃ" },
        { "DolphinsTeddy-0-Prefab", "イルカ" },
        { "DolphinsTeddy-1-Prefab", "イルカ" },
        { "DolphinsTeddy-2-Prefab", "イルカ" },
        { "FruitsHTeddy-0-Prefab", "レモン" },
        { "FruitsHTeddy-1-Prefab", "飾り付けたおもちゃ" },
        { "FruitsHTeddy-2-Prefab", "星" },
        { "FruitsHTeddy-3-Prefab", "鍋" },
        { "FruitsVTeddy-0-Prefab", "アボカド" },
        { "FruitsVTeddy-1-Prefab", "梨" },
        { "FruitsVTeddy-2-Prefab", "赤リンゴ" },
        { "FruitsVTeddy-3-Prefab", "緑リンゴ" },
        { "FruitsVTeddy-4-Prefab", "アヒル" },
        { "FruitsVTeddy-5-Prefab", "ボール" },
        { "FruitsVTeddy-6-Prefab", "椅子" },
        { "FruitsVTeddy-7-Prefab", "サイコロ" },
        { "FruitsVTeddy-8-Prefab", "タコ" },
        { "FruitsVTeddy-9-Prefab", "車" },
        { "FruitsVTeddy-10-Prefab", "トラクター" },
        { "SheepTeddy-0-Prefab", "羊" },
        { "SheepTeddy-1-Prefab", "羊" },
        { "SweetCarton-0-Prefab", "ビスケット" },
        { "SweetCarton-1-Prefab", "ビスケット" },
        { "SweetCarton-2-Prefab", "ビスケット" },
        { "SweetCarton-3-Prefab", "ビスケット" },
        { "SweetCarton-4-Prefab", "ビスケット" },
        { "SweetCarton-5-Prefab", "ビスケット" },
        { "SweetCarton-6-Prefab", "ビスケット" },
        { "SweetCarton-7-Prefab", "ビスケット" },
        { "SweetCarton-8-Prefab", "ビスケット" },
        { "SweetCarton-9-Prefab", "ビスケット" },
        { "SweetCarton-10-Prefab", "ビスケット" },
        { "SweetCarton-11-Prefab", "ビスケット" },
        { "SweetCarton-12-Prefab", "ビスケット" },
        { "SweetCarton-13-Prefab", "ビスケット" },
        { "SweetCarton-14-Prefab", "ビスケット" }
    };
    #endregion

    #region Turkish Ver.
    /// <summary>
    /// Turkish names for the same keys. The values use the dotless ı and other Turkish letters. The
    /// keys are ASCII and compared ordinally, so the current culture, including the Turkish rules
    /// for upper- and lower-case i, does not affect lookups.
    /// </summary>
    private Dictionary<string, string> ItemsNamesTurkish = new Dictionary<string, string>
    {
        { "BigCake-0-Prefab", "Kek kalıbı" },
        { "BigCake-1-Prefab", "Kek kalıbı" },
        { "CakeVCandy-0-Prefab", "Kek dilimi" },
        { "CakeVCandy-1-Prefab", "Kek dilimi" },
        { "CakeVCandy-2-Prefab", "Kek dilimi" },
        { "CakeVCandy-3-Prefab", "Yuvarlak kek" },
        { "CakeVCandy-4-Prefab", "Yuvarlak kek" },
        { "CakeVCandy-5-Prefab", "Yuvarlak kek" },
        { "CakeVCandy-6-Prefab", "Yuvarlak kek" },
        { "CandyBucket-0-Prefab", "Pamuk Şeker" },
        { "CandyBucket-1-Prefab", "Pamuk Şeker" },
        { "CandyBucket-2-Prefab", "Pamuk Şeker" },
        { "CandyBucket-3-Prefab", "Pamuk Şeker" },
        { "CandyBucket-4-Prefab", "Pamuk Şeker" },
        { "CatsTeddy-0-Prefab", "Kedi" },
        { "CatsTeddy-1-Prefab", "Kedi" },
        { "CatsTeddy-2-Prefab", "Kedi" },
        { "CatsTeddy-3-Prefab", "Kedi" },
        { "CatsTeddy-4-Prefab", "Kedi" },
        { "CatsTeddy-5-Prefab", "Kedi" },
        { "CatsTeddy-6-Prefab", "Kedi" },
        { "CatsTeddy-7-Prefab", "Kedi" },
        { "CatsTeddy-8-Prefab", "Kedi" },
        { "CatsTeddy-9-Prefab", "Kedi" },
        { "CatsTeddy-10-Prefab", "Kedi" },
        { "CircleTeddy-0-Prefab", "Yuvarlak oyuncak" },
        { "CircleTeddy-1-Prefab", "Yuvarlak oyuncak" },
        { "CircleTeddy-2-Prefab", "Yuvarlak oyuncak" },
        { "CircleTeddy-3-Prefab", "Yuvarlak oyuncak" },
        { "CircleTeddy-4-Prefab", "Yuvarlak oyuncak" },
        { "CircleTeddy-5-Prefab", "Yuvarlak oyuncak" },
        { "CircleTeddy-6-Prefab", "Yuvarlak oyuncak" },
        { "CircleTeddy-7-Prefab", "Yuvarlak oyuncak" },
        { "DolphinsTeddy-0-Prefab", "Yunus" },
        { "DolphinsTeddy-1-Prefab", "Yunus" },
        { "DolphinsTeddy-2-Prefab", "Yunus" },
        { "FruitsHTeddy-0-Prefab", "Limon" },
        { "FruitsHTeddy-1-Prefab", "Süslenmiş oyuncak" },
        { "FruitsHTeddy-2-Prefab", "Yıldız" },
        { "FruitsHTeddy-3-Prefab", "Tencere" },
        { "FruitsVTeddy-0-Prefab", "Avokado" },
        { "FruitsVTeddy-1-Prefab", "Armut" },
        { "FruitsVTeddy-2-Prefab", "Kırmızı elma" },
        { "FruitsVTeddy-3-Prefab", "Yeşil elma" },
        { "FruitsVTeddy-4-Prefab", "Ördek" },
        { "FruitsVTeddy-5-Prefab", "Top" },
        { "FruitsVTeddy-6-Prefab", "Sandalye" },
        { "FruitsVTeddy-7-Prefab", "Zar" },
        { "FruitsVTeddy-8-Prefab", "Ahtapot" },
        { "FruitsVTeddy-9-Prefab", "Araba" },
        { "FruitsVTeddy-10-Prefab", "Traktör" },
        { "SheepTeddy-0-Prefab", "Kuzu" },
        { "SheepTeddy-1-Prefab", "Kuzu" },
        { "SweetCarton-0-Prefab", "Bisküvi" },
        { "SweetCarton-1-Prefab", "Bisküvi" },
        { "SweetCarton-2-Prefab", "Bisküvi" },
        { "SweetCarton-3-Prefab", "Bisküvi" },
        { "SweetCarton-4-Prefab", "Bisküvi" },
        { "SweetCarton-5-Prefab", "Bisküvi" },
        { "SweetCarton-6-Prefab", "Bisküvi" },
        { "SweetCarton-7-Prefab", "Bisküvi" },
        { "SweetCarton-8-Prefab", "Bisküvi" },
        { "SweetCarton-9-Prefab", "Bisküvi" },
        { "SweetCarton-10-Prefab", "Bisküvi" },
        { "SweetCarton-11-Prefab", "Bisküvi" },
        { "SweetCarton-12-Prefab", "Bisküvi" },
        { "SweetCarton-13-Prefab", "Bisküvi" },
        { "SweetCarton-14-Prefab", "Bisküvi" }
    };
    #endregion

    #endregion

    #region UIMethodes
    /// <summary>
    /// Refreshes the cart counter every frame, so it reflects any change to the shared list within
    /// one frame without an event. An empty list shows "0". int.ToString uses the current culture,
    /// which does not change digits for small non-negative counts.
    /// </summary>
    void Update()
    {
        ItemsInCart.text = listOfItemInCard.Count.ToString();
    }
    /// <summary>
    /// Fills the grid with toy prefabs from six PrefabScriptManager arrays, but only those the
    /// player holds a license for. Rows are added in the order the arrays are concatenated, and
    /// each row's pop-in duration depends on its position among the shown rows.
    /// </summary>
    public void ToysAndTeddys()
    {
        // Destroy is deferred to the end of the frame, so the old rows still exist while new ones
        // are added below them, and for that frame the grid holds both. Iterating the transform
        // while calling Destroy is allowed because nothing is detached until later.
        foreach(Transform prefab in gridItems.transform)
        { Destroy(prefab.gameObject); }

        // The six arrays are joined into one flat list, so grid order is FruitsHTeddy, then
        // FruitsVTeddy, CircleTeddy, CatsTeddy, DolphinsTeddy and SheepTeddy, each in its array
        // order. Reordering these loops reorders the grid.
        List<GameObject> prefabs = new List<GameObject>();
        foreach (GameObject prefab in PrefabScriptManager.instance.FruitsHTeddy) 
            {prefabs.Add(prefab); }
        foreach (GameObject prefab in PrefabScriptManager.instance.FruitsVTeddy)
            { prefabs.Add(prefab); }
        foreach (GameObject prefab in PrefabScriptManager.instance.CircleTeddy)
            { prefabs.Add(prefab);}
        foreach (GameObject prefab in PrefabScriptManager.instance.CatsTeddy)
            { prefabs.Add(prefab);}
        foreach (GameObject prefab in PrefabScriptManager.instance.DolphinsTeddy)
            { prefabs.Add(prefab);}
        foreach (GameObject prefab in PrefabScriptManager.instance.SheepTeddy) 
            { prefabs.Add(prefab);}

        // Sets the tween length per shown row. The cap check runs before the tween and the
        // increment after it. Traced: rows 1 to 5 get 0.1, 0.2, 0.3, 0.4 and 0.5 seconds; at row 6
        // scaleTime is 6, is cut back to 5, gives 0.5, and goes back to 6. So every later row also
        // gets 0.5 seconds, and the tweens all start together but finish in a stagger.
        int scaleTime = 1;
        foreach (var prefab in prefabs)
        {
            // Keeps the first two dash-separated parts of the name, so "CatsTeddy-3-Prefab"
            // becomes "CatsTeddy-3". Split runs twice on the same name. This line is outside the
            // try, so a name with no dash makes index 1 throw out of the whole method, and the
            // remaining prefabs get no rows.
            string id = prefab.name.Split("-")[0] + "-" + prefab.name.Split("-")[1];
            // Only prefabs whose two-part id is in licensesOpened get a row; the suffix is not
            // part of the match. A prefab that fails this check neither creates a row nor advances
            // scaleTime, so the stagger counts shown rows only.
            if (LevelManagerScript.instance.licensesOpened.Contains(id))
            {
                // This local hides the field of the same name, so the template must be reached as
                // this.itemUIPrefab, and inside the try the bare name means the new clone.
                GameObject itemUIPrefab;
                // Each row has its own try, so a failure while filling one row is logged and the
                // loop moves on to the next prefab instead of leaving the rest of the grid empty.
                try
                {
                    // Instantiate with a parent places the clone under gridItems; any layout group
                    // on the grid then positions it, and it appears after any rows already there.
                    itemUIPrefab = Instantiate(this.itemUIPrefab, gridItems.transform);
                    // Starting at zero scale hides the row until the tween grows it. If a later
                    // step throws before LeanScale, the row stays invisible but still takes its
                    // place in the layout.
                    itemUIPrefab.transform.localScale = Vector3.zero;

                    // Once five rows have been shown, this keeps scaleTime at 5 for the tween, so
                    // durations never pass 0.5 seconds however many rows there are.
                    if (scaleTime > 5) { scaleTime--; }
                    // LeanTween extension that tweens local scale from the current zero to one
                    // over 0.1 × scaleTime seconds. Each row starts its own tween independently.
                    itemUIPrefab.transform
                        .LeanScale(Vector3.one, .1f * scaleTime);
                    // Moves to the next step only after the tween is started, so the value used is
                    // the one checked against the cap just above.
                    scaleTime++;
                    // The row receives the full prefab name including "-Prefab", not the trimmed
                    // license id, and the image, name, count and price lookups below are also
                    // keyed by that full name.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().id = prefab.name;
                    // The sprite comes from ImageScriptManager by the same full name; if that
                    // lookup throws, the row keeps the template's image and stays at its current
                    // scale, and the error goes to the log.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemImage.sprite = ImageScriptManager.instance.GetItemImage(prefab.name);
                    // The display name comes from PrefabScriptManager, not from this class's
                    // language tables, so the text shown here follows whatever that method
                    // returns.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemName.text = PrefabScriptManager.instance.GetItemName(prefab.name);
                    // For toys the count is how many items come in one cardboard for this prefab,
                    // shown as plain integer text.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemsCountInCardboard.text = PrefabScriptManager.instance.GetItemCountInCardboard(prefab.name).ToString();
                    // For toys the price is the price of the whole cardboard, not per item,
                    // matching the count shown above it.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().price.text = PrefabScriptManager.instance.GetCardboardPrice(prefab.name).ToString();
                }
                catch(Exception e)
                {
                    // Debug.LogError prints the exception with its stack trace in the console, and
                    // the loop then continues with the next prefab.
                    Debug.LogError(e);
                }
            }
        }
    }
    /// <summary>
    /// Shows candy: CandyBucket prefabs first, then SweetCarton, each filtered by licensesOpened as
    /// for toys and filled with cardboard count and cardboard price.
    /// </summary>
    public void Candy()
    {
        // Old rows are removed at the end of this frame. Switching categories twice in one frame
        // leaves both sets queued for destruction and only the last set in place.
        foreach(Transform prefab in gridItems.transform)
        {
            Destroy(prefab.gameObject); }

        // Concatenation order sets grid order: every licensed CandyBucket variant comes before any
        // SweetCarton variant.
        List<GameObject> prefabs = new List<GameObject>();
        foreach (GameObject prefab in PrefabScriptManager.instance.CandyBucket)
        { prefabs.Add(prefab); }
        foreach (GameObject prefab in PrefabScriptManager.instance.SweetCarton)
        { prefabs.Add(prefab); }

        // Restarts at 1 for each call, so every category switch replays the stagger from 0.1
        // seconds.
        int scaleTime = 1;
        // With, say, three licensed CandyBucket variants and two licensed SweetCarton variants,
        // the five rows get 0.1 to 0.5 seconds in that order.
        foreach (var prefab in prefabs)
        {
            // "SweetCarton-12-Prefab" becomes "SweetCarton-12"; indexes with two digits are kept
            // whole because the split is on dashes, not by character position.
            string id = prefab.name.Split("-")[0] + "-" + prefab.name.Split("-")[1];
            // Unlicensed candy variants are skipped entirely, so the grid may be empty if none is
            // licensed; old rows are still destroyed.
            if (LevelManagerScript.instance.licensesOpened.Contains(id))
            {
                // Shadows the template field as in the toy method; the clone reference lives only
                // for one loop pass.
                GameObject itemUIPrefab;
                try
                {
                    // Cloned under gridItems so the new row joins the grid being rebuilt.
                    itemUIPrefab = Instantiate(this.itemUIPrefab, gridItems.transform);
                    // Zero scale until the tween below runs.
                    itemUIPrefab.transform.localScale = Vector3.zero;

                    // Caps the multiplier at 5 once five candy rows are shown.
                    if (scaleTime > 5) { scaleTime--; }
                    // Tween duration is 0.1 × scaleTime seconds, from 0.1 up to at most 0.5.
                    itemUIPrefab.transform
                        .LeanScale(Vector3.one, .1f * scaleTime);
                    // Advances the stagger for the next shown row.
                    scaleTime++;
                    // Full prefab name, e.g. "CandyBucket-2-Prefab", is stored on the row.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().id = prefab.name;
                    // Image found by the full prefab name.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemImage.sprite = ImageScriptManager.instance.GetItemImage(prefab.name);
                    // Label text from PrefabScriptManager by the same name.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemName.text = PrefabScriptManager.instance.GetItemName(prefab.name);
                    // Items per cardboard for this candy prefab.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemsCountInCardboard.text = PrefabScriptManager.instance.GetItemCountInCardboard(prefab.name).ToString();
                    // Cardboard price for this candy prefab, converted to text with the current
                    // culture.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().price.text = PrefabScriptManager.instance.GetCardboardPrice(prefab.name).ToString();
                }
                catch (Exception e)
                {
                    // Logs the failure for this row only; other candy rows are still built.
                    Debug.LogError(e);
                }
            }
        }
    }
    /// <summary>
    /// Shows cake: CakeVCandy prefabs first, then BigCake, licensed only, with cardboard count and
    /// cardboard price, the same steps as for toys and candy.
    /// </summary>
    public void Cake()
    {
        // Clears the grid before building cake rows; destruction happens at end of frame.
        foreach(Transform prefab in gridItems.transform) 
        {
            Destroy(prefab.gameObject); }

        // CakeVCandy rows appear above BigCake rows because that array is copied first.
        List<GameObject> prefabs = new List<GameObject>();
        foreach (GameObject prefab in PrefabScriptManager.instance.CakeVCandy)
        { prefabs.Add(prefab); }
        foreach (GameObject prefab in PrefabScriptManager.instance.BigCake)
        { prefabs.Add(prefab); }

        // A new stagger each call; the first cake row always takes 0.1 seconds.
        int scaleTime = 1;
        // Loops over the combined cake list in order, building a row only for licensed prefabs.
        foreach (var prefab in prefabs)
        {
            // "BigCake-1-Prefab" becomes "BigCake-1", the form licensesOpened is checked against.
            string id = prefab.name.Split("-")[0] + "-" + prefab.name.Split("-")[1];
            // Cake prefabs without an opened license get no row and do not advance scaleTime.
            if (LevelManagerScript.instance.licensesOpened.Contains(id))
            {
                // Local clone reference; the template is read through this.
                GameObject itemUIPrefab;
                try
                {
                    // Clone is parented to gridItems.
                    itemUIPrefab = Instantiate(this.itemUIPrefab, gridItems.transform);
                    // Hidden at zero scale before the tween.
                    itemUIPrefab.transform.localScale = Vector3.zero;

                    // Multiplier capped at 5 from the sixth shown cake row on.
                    if (scaleTime > 5) { scaleTime--; }
                    // Scales the row to one over 0.1 × scaleTime seconds.
                    itemUIPrefab.transform
                        .LeanScale(Vector3.one, .1f * scaleTime);
                    // Next shown row gets one step longer, up to the cap.
                    scaleTime++;
                    // Stores the full prefab name as the row id.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().id = prefab.name;
                    // Sprite looked up by full name.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemImage.sprite = ImageScriptManager.instance.GetItemImage(prefab.name);
                    // Display name looked up by full name.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemName.text = PrefabScriptManager.instance.GetItemName(prefab.name);
                    // Cardboard item count as text.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemsCountInCardboard.text = PrefabScriptManager.instance.GetItemCountInCardboard(prefab.name).ToString();
                    // Cardboard price as text.
                    itemUIPrefab.GetComponent<ItemUIPrefabScript>().price.text = PrefabScriptManager.instance.GetCardboardPrice(prefab.name).ToString();
                }
                catch (Exception e)
                {
                    // Logs the exception and continues with the next cake prefab.
                    Debug.LogError(e);
                }
            }
        }
    }
    /// <summary>
    /// Shows every vending prefab with no license check and no name splitting, so names need no
    /// dash. Count is fixed at 1 and price comes from the object price rather than a cardboard
    /// price.
    /// </summary>
    public void Vending()
    {
        // Old rows are destroyed at end of frame, as in the other categories.
        foreach(Transform prefab in gridItems.transform) 
        {
            Destroy(prefab.gameObject); }

        // Rows follow the VendingsPrefab array order.
        List<GameObject> prefabs = new List<GameObject>();
        foreach (GameObject prefab in PrefabScriptManager.instance.VendingsPrefab)
        { prefabs.Add(prefab); }

        // Stagger starts at 0.1 seconds; because nothing is filtered, every prefab advances it.
        int scaleTime = 1;
        // One row per vending prefab, with no id derived.
        foreach (var prefab in prefabs)
        {
            // Local clone reference hiding the template field.
            GameObject itemUIPrefab;
            // The try covers everything per row here, since no step sits outside it.
            try
            {
                // Clone placed under gridItems.
                itemUIPrefab = Instantiate(this.itemUIPrefab, gridItems.transform);
                // Starts invisible at zero scale.
                itemUIPrefab.transform.localScale = Vector3.zero;

                // Caps the multiplier at 5.
                if (scaleTime > 5) { scaleTime--; }
                // Pop-in tween of 0.1 × scaleTime seconds.
                itemUIPrefab.transform
                    .LeanScale(Vector3.one, .1f * scaleTime);
                // Advances the stagger.
                scaleTime++;
                // Full prefab name stored as the row id.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().id = prefab.name;
                // Image by full name.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemImage.sprite = ImageScriptManager.instance.GetItemImage(prefab.name);
                // Name by full name.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemName.text = PrefabScriptManager.instance.GetItemName(prefab.name);
                // Count text is always "1", since a vending machine is listed as a single object.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemsCountInCardboard.text = 1.ToString();
                // Price of one object from GetObjectPrice, not the cardboard price used for goods.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().price.text =PrefabScriptManager.instance.GetObjectPrice(prefab.name).ToString();
            }
            catch (Exception e)
            {
                // Logs and moves to the next vending prefab.
                Debug.LogError(e);
            }
        }
    }
    /// <summary>
    /// Shows every shelf prefab, unfiltered, with count 1 and the object price, the same steps as
    /// for vending machines.
    /// </summary>
    public void Shelves()
    {
        // Clears old rows at end of frame.
        foreach(Transform prefab in gridItems.transform) 
        {
            Destroy(prefab.gameObject); }

        // Grid order is the ShelvesPrefab array order.
        List<GameObject> prefabs = new List<GameObject>();
        foreach (GameObject prefab in PrefabScriptManager.instance.ShelvesPrefab)
        { prefabs.Add(prefab); }

        // Fresh stagger per call: 0.1, 0.2, … up to 0.5 seconds.
        int scaleTime = 1;
        // Every shelf prefab gets a row.
        foreach (var prefab in prefabs)
        {
            // Local clone reference.
            GameObject itemUIPrefab;
            // Each shelf row is built inside its own try.
            try
            {
                // Clone placed under gridItems.
                itemUIPrefab = Instantiate(this.itemUIPrefab, gridItems.transform);
                // Zero scale until the tween.
                itemUIPrefab.transform.localScale = Vector3.zero;
                // Caps the multiplier at 5.
                if (scaleTime > 5) { scaleTime--; }
                // Scale-in over 0.1 × scaleTime seconds.
                itemUIPrefab.transform
                    .LeanScale(Vector3.one, .1f * scaleTime);
                // Advances for the next shelf row.
                scaleTime++;
                // Full prefab name as the id.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().id = prefab.name;
                // Sprite by full name.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemImage.sprite = ImageScriptManager.instance.GetItemImage(prefab.name);
                // Display name by full name.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemName.text = PrefabScriptManager.instance.GetItemName(prefab.name);
                // Fixed count of one.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemsCountInCardboard.text = 1.ToString();
                // Single-object price.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().price.text = PrefabScriptManager.instance.GetObjectPrice(prefab.name).ToString();
            }
            catch (Exception e)
            {
                // Logs the failure; other shelves still appear.
                Debug.LogError(e);
            }
        }
    }
    /// <summary>
    /// Shows every storage shelf prefab, unfiltered, with count 1 and the object price.
    /// </summary>
    public void StorageShelves()
    {
        // Removes the previous rows at end of frame.
        foreach(Transform prefab in gridItems.transform) 
        {
            Destroy(prefab.gameObject); }

        // Rows follow the StorageShelvesPrefab array order.
        List<GameObject> prefabs = new List<GameObject>();
        foreach (GameObject prefab in PrefabScriptManager.instance.StorageShelvesPrefab)
        { prefabs.Add(prefab); }

        // Stagger restarts at 1 on each call.
        int scaleTime = 1;
        // One row per storage shelf prefab.
        foreach (var prefab in prefabs)
        {
            // Local clone reference hiding the field.
            GameObject itemUIPrefab;
            // Per-row try.
            try
            {
                // Clone parented to gridItems.
                itemUIPrefab = Instantiate(this.itemUIPrefab, gridItems.transform);
                // Hidden until scaled.
                itemUIPrefab.transform.localScale = Vector3.zero;

                // Caps the multiplier at 5.
                if (scaleTime > 5) { scaleTime--; }
                // 0.1 × scaleTime second scale-in.
                itemUIPrefab.transform
                    .LeanScale(Vector3.one, .1f * scaleTime);
                // Next row one step longer, up to 0.5 seconds.
                scaleTime++;
                // Full prefab name as the id.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().id = prefab.name;
                // Sprite by full name.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemImage.sprite = ImageScriptManager.instance.GetItemImage(prefab.name);
                // Name by full name.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemName.text = PrefabScriptManager.instance.GetItemName(prefab.name);
                // Count fixed at "1".
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().itemsCountInCardboard.text = 1.ToString();
                // Object price as text.
                itemUIPrefab.GetComponent<ItemUIPrefabScript>().price.text =PrefabScriptManager.instance.GetObjectPrice(prefab.name).ToString();
            }
            catch(Exception e)
            {
                // Logs and continues.
                Debug.LogError(e);
            }
        }
    }

    #endregion

    /// <summary>
    /// Every time the panel is shown, the grid is rebuilt with the toy category, whatever category
    /// was open before. OnEnable runs before the first Update, so rows exist by the first frame's
    /// counter refresh.
    /// </summary>
    private void OnEnable()
    {
        ToysAndTeddys();
    }
}
