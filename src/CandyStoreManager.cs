/*
 * A single scene-wide instance tracks how far each store upgrade track has been bought (space,
 * decorations, teddy bear, storage, small ads and big ads). Each track keeps a level index that
 * starts at -1 and reads its next price from a table keyed by level. Each track reveals a level by
 * switching the child at that index in a container object. Every track has a one-step Open/Active
 * method, an IsThereNext check, a price getter and a WasPurchased method that jumps straight to a
 * given level by replaying every child up to it. The class also applies the floor material and
 * wall colour, resets the two banner materials to default colours, and plays upgrade sounds and
 * particles for five seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class CandyStoreManager : MonoBehaviour
{
    //Singelton
    public static CandyStoreManager instance;

    [Header("Store Name")]
    [SerializeField] public TMP_Text storeName;

    [Header("Store Materials")]
    [SerializeField] public Material primaryMat;
    [SerializeField] public Material secodaryMat;

    [Header("Space Levels")]
    [SerializeField] GameObject storSpaceLevel;

    [Header("Decorations Levels")]
    [SerializeField] GameObject storDecorationsLevel;

    [Header("Bear Levels")]
    [SerializeField] GameObject storBearLevel;

    [Header("Storage Levels")]
    [SerializeField] GameObject storageLevel;
    /// <summary>
    /// Their DoorScript components are disabled in Awake and enabled again only when storage level
    /// 0 is bought or restored.
    /// </summary>
    [SerializeField] List<GameObject> storageDoorsInlvlOne;

    [Header("Store Floor And Wall")]
    public List<GameObject> floors;
    public List<GameObject> walls;
    /// <summary>
    /// Last floor material index passed to SetInsideCustomization.
    /// </summary>
    public int floorMatIndexSAVE;
    /// <summary>
    /// Last wall colour passed to SetInsideCustomization, kept as bare hex digits without the
    /// leading '#'.
    /// </summary>
    public string wallColSAVE;

    [Header("Open Close Store Banner")]
    public bool StoreOpenStatus;
    public DoorScript storeMainDoor;

    [Header("Sounds")]
    public List<AudioSource> listOfSounds = new List<AudioSource>();

    [Header("VFX")]
    public List<ParticleSystem> listOfPS = new List<ParticleSystem>();

    /// <summary>
    /// -1 means nothing bought. Index n means levels 0..n are unlocked, and n is both the price key
    /// and the child index in the matching level container.
    /// </summary>
    int currentSpaceLevelIndex = -1;
    int currentDecorationLevelIndex = -1;
    int currentBearLevelIndex = -1;
    int currentStorageLevelIndex = -1;

    /// <summary>
    /// Same -1 convention as the private indices, but each ads price table has one entry, so these
    /// only ever move from -1 to 0.
    /// </summary>
    public int currentSmallAdsIndex = -1;
    public int currentBigAdsIndex = -1;

    public List<GameObject> storageDoors;

    //Space Store Level Price
    Dictionary<int, float> SpaceStoreLevelPrice = new Dictionary<int, float>()
    {
        {0, 299.9f},
        {1, 599.9f},
        {2, 1299.9f},
        {3, 1799.9f},
        {4, 2499.9f},
        {5, 2999.9f},
        {6, 3499.9f},
        {7, 4499.9f}
    };

    //Decoration Store Level Price
    Dictionary<int, float> DecorationStoreLevelPrice = new Dictionary<int, float>()
    {
        {0, 149.9f},
        {1, 299.9f},
        {2, 799.9f},
    };

    //Teddy Bear Store Level Price
    Dictionary<int, float> BearStoreLevelPrice = new Dictionary<int, float>()
    {
        {0, 499.9f},
        {1, 799.9f},
    };

    //Storage Level Price
    Dictionary<int, float> StorageLevelPrice = new Dictionary<int, float>()
    {
        {0, 499.9f},
        {1, 1199.9f},
        {2, 1499.9f},
        {3, 1999.9f},
        {4, 2499.9f},
        {5, 3499.9f}
    };


    //Small Ads Level Price
    Dictionary<int, float> SmallAdsPrice = new Dictionary<int, float>()
    {
        {0, 40},
    };


    //Big Ads Level Price
    Dictionary<int, float> BigAdsPrice = new Dictionary<int, float>()
    {
        {0, 60}
    };

    //Wall
    public void SetInsideCustomization(int indexFloorMat , string wallsColor)
    {
        // Floor and wall steps are wrapped separately, so an exception in the floor step, such as
        // an index outside the Materials array, still lets the wall colour be applied. Exceptions
        // are discarded without logging.
        try
        {
            //SetFloor
            floorMatIndexSAVE = indexFloorMat;
            // Every floor renderer gets the material at indexFloorMat from the
            // ChangeStoreFloorWallMaterials found, including inactive ones, under
            // CustomizeManager's ChangeFloorWalls object.
            foreach (GameObject f in floors)
            {
                f.GetComponent<Renderer>().material = CustomizeManager.instance.ChangeFloorWalls.GetComponentInChildren<ChangeStoreFloorWallMaterials>(true).Materials[indexFloorMat];
            }
        }catch { }

        try
        {
            // Set Wall Color
            wallColSAVE = wallsColor;
            Color c;
            // The '#' is added here, so callers pass bare digits, e.g. "FF8800" is parsed as
            // "#FF8800". The parse result itself is not checked.
            ColorUtility.TryParseHtmlString("#" + wallsColor, out c);
            foreach (GameObject w in walls)
            {
                // Going through material rather than sharedMaterial colours each wall's own
                // material instance.
                w.GetComponent<Renderer>().material.color = c;
            }
        }
        catch { }
    }

    /// <summary>
    /// Writes fixed colours onto the shared primary and secondary materials, so every renderer
    /// using them changes at once.
    /// </summary>
    public void ResetColors()
    {
        Color primaryColor;
        ColorUtility.TryParseHtmlString("#D6CDB9FF", out primaryColor);
        Color secondaryColor;
        ColorUtility.TryParseHtmlString("#2B0025FF", out secondaryColor);

        primaryMat.color = primaryColor;
        secodaryMat.color = secondaryColor;
    }

    /// <summary>
    /// Only the registering instance disables the storage doors, which happens before any storage
    /// level can be opened or restored.
    /// </summary>
    private void Awake()
    {
        if(instance == null)
        {
            instance = this;
            DeActiveStorageDoor();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    //Space
    public void OpenNewSpaceLevel()
    {
        // With eight space prices the index stops at 7; later calls do nothing.
        if(currentSpaceLevelIndex >= SpaceStoreLevelPrice.Count - 1) { return; }

        currentSpaceLevelIndex++;
        // A space level is unlocked by hiding its child, unlike decorations and bears. E.g. the
        // first purchase moves the index from -1 to 0 and deactivates child 0.
        storSpaceLevel.transform.GetChild(currentSpaceLevelIndex).gameObject.SetActive(false);

        // Achievements fire only on reaching index 0 and index 5. Exceptions from the achievement
        // call are swallowed, so the upgrade still counts.
        if(currentSpaceLevelIndex == 0)
        {
            Debug.Log("Achievement -> Upgrade Level 1");
            try
            {
                SteamAchievements.instance.UpgradeStoreLevel1();
            }
            catch { }
        }

        if (currentSpaceLevelIndex == 5)
        {
            Debug.Log("Achievement -> Upgrade Level 6");
            try
            {
                SteamAchievements.instance.UpgradeStoreLevel6();
            }
            catch { }
        }

    }

    /// <summary>
    /// Reverses every space purchase: all children are shown again and the index returns to -1.
    /// </summary>
    public void CloseAllSpaceLevels()
    {
        currentSpaceLevelIndex = -1;
        foreach(Transform child in storSpaceLevel.transform)
        {
            child.gameObject.SetActive(true);
        }

    }

    public int GetCurrentSpaceLevel()
    {
        return this.currentSpaceLevelIndex;
    }

    /// <summary>
    /// Returns the price for index + 1; the -1 case lands on key 0 either way. At the last level
    /// (index 7), key 8 is missing and the lookup throws, so this needs IsThereNextSpaceLevel to be
    /// true.
    /// </summary>
    public float GetNextSpaceLevelPrice()
    {
        if(currentSpaceLevelIndex < 0)
        {
            return SpaceStoreLevelPrice[0];
        }

        return SpaceStoreLevelPrice[currentSpaceLevelIndex + 1];

    }

    /// <summary>
    /// True while the index is below Count - 1, e.g. at index 6 level 7 is still for sale.
    /// </summary>
    public bool IsThereNextSpaceLevel()
    {
        if (currentSpaceLevelIndex >= SpaceStoreLevelPrice.Count - 1) { return false; }

        return true;
    }

    /// <summary>
    /// Sets the index directly and hides children 0..level; level -1 hides nothing. level must be
    /// below the container's child count. No achievements are raised on this path.
    /// </summary>
    public void OpenAllSpaceLevelsWasPurchased(int level)
    {
        this.currentSpaceLevelIndex = level;
        for (int i = 0; i <= this.currentSpaceLevelIndex; i++)
        {
            storSpaceLevel.transform.GetChild(i).gameObject.SetActive(false);
        }
    }


    //Decoration
    public void OpenNewDecorationLevel()
    {
        // Three decoration prices, so the index stops at 2.
        if (currentDecorationLevelIndex >= DecorationStoreLevelPrice.Count - 1) { return; }

        currentDecorationLevelIndex++;
        // Decoration levels are unlocked by activating their child.
        storDecorationsLevel.transform.GetChild(currentDecorationLevelIndex).gameObject.SetActive(true);

        // Achievements fire on the first level (index 0) and the third (index 2).
        if(currentDecorationLevelIndex == 0)
        {
            Debug.Log("Achievement -> Upgrade Decoration Level 1");
            try
            {
                SteamAchievements.instance.UpgradeDecorationsLevel1();
            }
            catch { }
        }

        if (currentDecorationLevelIndex == 2)
        {
            Debug.Log("Achievement -> Upgrade Decoration Level 3");
            try
            {
                SteamAchievements.instance.UpgradeDecorationsLevel3();
            }
            catch { }
        }


    }

    /// <summary>
    /// Resets to -1 and hides every decoration child, the opposite switch to the space reset.
    /// </summary>
    public void CloseAllDecorationsLevels()
    {
        currentDecorationLevelIndex = -1;
        foreach (Transform child in storDecorationsLevel.transform)
        {
            child.gameObject.SetActive(false);
        }

    }

    public int GetCurrentDecorationLevel()
    {
        return this.currentDecorationLevelIndex;
    }

    /// <summary>
    /// Needs IsThereNextDecorationLevel to be true; at index 2 the key 3 is missing.
    /// </summary>
    public float GetNextDecorationLevelPrice()
    {
        if (currentDecorationLevelIndex < 0)
        {
            return DecorationStoreLevelPrice[0];
        }

        return DecorationStoreLevelPrice[currentDecorationLevelIndex + 1];

    }

    public bool IsThereNextDecorationLevel()
    {
        if (currentDecorationLevelIndex >= DecorationStoreLevelPrice.Count - 1) { return false; }

        return true;
    }

    /// <summary>
    /// Shows children 0..level without raising achievements; level must be below the child count.
    /// </summary>
    public void OpenAllDecorationLevelsWasPurchased(int level)
    {
        this.currentDecorationLevelIndex = level;
        for (int i = 0; i <= this.currentDecorationLevelIndex; i++)
        {
            storDecorationsLevel.transform.GetChild(i).gameObject.SetActive(true);
        }
    }


    //Bear
    public void OpenNewBearLevel()
    {
        // Two bear prices, so the index stops at 1.
        if (currentBearLevelIndex >= BearStoreLevelPrice.Count - 1) { return; }

        currentBearLevelIndex++;
        storBearLevel.transform.GetChild(currentBearLevelIndex).gameObject.SetActive(true);

        // Only the first bear level raises an achievement.
        if (currentBearLevelIndex == 0)
        {
            Debug.Log("Achievement -> Active Teddy Bear");
            try
            {
                SteamAchievements.instance.ActiveTeddyBear();
            }
            catch { }
        }

    }

    public int GetCurrentBearLevel()
    {
        return this.currentBearLevelIndex;
    }

    public float GetNextBearLevelPrice()
    {
        if (currentBearLevelIndex < 0)
        {
            return BearStoreLevelPrice[0];
        }

        // At index 1 the key 2 is missing, so check IsThereNextBearLevel first.
        return BearStoreLevelPrice[currentBearLevelIndex + 1];

    }

    public bool IsThereNextBearLevel()
    {
        if (currentBearLevelIndex >= BearStoreLevelPrice.Count - 1) { return false; }

        return true;
    }

    /// <summary>
    /// Shows children 0..level directly without achievements.
    /// </summary>
    public void OpenAllBearLevelsWasPurchased(int level)
    {
        this.currentBearLevelIndex = level;
        for (int i = 0; i <= this.currentBearLevelIndex; i++)
        {
            storBearLevel.transform.GetChild(i).gameObject.SetActive(true);
        }
    }


    //Small Ads
    public void ActiveBeforeSmallAds()
    {
        // Shows every child of the world's small-ads placeholder object; UnActiveBeforeSmallAds is
        // its reverse.
        foreach (Transform child in WorldManagerScript.instance.beforeSmallAds.transform)
        {
            child.gameObject.SetActive(true);
        }
    }

    public void UnActiveBeforeSmallAds()
    {
        foreach (Transform child in WorldManagerScript.instance.beforeSmallAds.transform)
        {
            child.gameObject.SetActive(false);
        }
    }


    public void UnActiveSmallAds()
    {
        foreach (Transform child in WorldManagerScript.instance.smallAds.transform)
        {
            child.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// With one small-ads price this runs at most once, moving the index from -1 to 0. The
    /// placeholders are hidden before the ad child at the new index is shown.
    /// </summary>
    public void ActiveSmallAds()
    {
        if (currentSmallAdsIndex >= SmallAdsPrice.Count - 1) { return; }

        UnActiveBeforeSmallAds();
        currentSmallAdsIndex++;
        WorldManagerScript.instance.smallAds.transform.GetChild(currentSmallAdsIndex).gameObject.SetActive(true);       

    }

    public int GetCurrentSmallAdsLevel()
    {
        return this.currentSmallAdsIndex;
    }

    /// <summary>
    /// Always key 0, whatever the index, because the table has a single level.
    /// </summary>
    public float GetNextSmallAdsLevelPrice()
    {
        return SmallAdsPrice[0];

    }

    public bool IsThereNextSmallAdsLevel()
    {
        if (currentSmallAdsIndex >= SmallAdsPrice.Count - 1) { return false; }

        return true;
    }

    /// <summary>
    /// Restores on load: shows the ad, hides the placeholders' children as ActiveSmallAds does, and
    /// swaps the ads page buttons to their deactivate state.
    /// </summary>
    public void ActiveSmallAdsWasPurchased(int level)
    {
        this.currentSmallAdsIndex = level;
        // For level 0 the loop runs once. Hiding placeholders and swapping buttons inside it only
        // repeats idempotent calls. Level -1 skips everything, leaving the buttons as they were.
        for (int i = 0; i <= this.currentSmallAdsIndex; i++)
        {
            WorldManagerScript.instance.smallAds.transform.GetChild(i).gameObject.SetActive(true);
            UnActiveBeforeSmallAds();
            AdsPageScript.instance.ActiveSmallAdsButton.SetActive(false);
            AdsPageScript.instance.DeActiveSmallAdsButton.SetActive(true);
        }
    }

    //Big Ads
    public void ActiveBeforeBigAds()
    {
        foreach (Transform child in WorldManagerScript.instance.beforeBigAds.transform)
        {
            child.gameObject.SetActive(true);
        }
    }

    public void UnActiveBeforeBigAds()
    {
        foreach (Transform child in WorldManagerScript.instance.beforeBigAds.transform)
        {
            child.gameObject.SetActive(false);
        }
    }

    public void UnActiveBigAds()
    {
        foreach (Transform child in WorldManagerScript.instance.bigAds.transform)
        {
            child.gameObject.SetActive(false);
        }
    }

    public void ActiveBigAds()
    {
        // One big-ads price, so only a single step from -1 to 0 is possible.
        if (currentBigAdsIndex >= BigAdsPrice.Count - 1) { return; }

        UnActiveBeforeBigAds();
        currentBigAdsIndex++;
        // Placeholders are hidden first, then the ad at the new index is shown.
        WorldManagerScript.instance.bigAds.transform.GetChild(currentBigAdsIndex).gameObject.SetActive(true);
        

    }

    public int GetCurrentBigAdsLevel()
    {
        return this.currentBigAdsIndex;
    }

    public float GetNextBigAdsLevelPrice()
    {
        // Always key 0, matching the single-entry table.
        return BigAdsPrice[0];

    }

    public bool IsThereNextBigAdsLevel()
    {
        if (currentBigAdsIndex >= BigAdsPrice.Count - 1) { return false; }

        return true;
    }

    /// <summary>
    /// Mirrors ActiveSmallAdsWasPurchased for big ads. It shows ads up to level, hides placeholders
    /// and swaps the ads page buttons to their deactivate state; level -1 does nothing.
    /// </summary>
    public void ActiveBigAdsWasPurchased(int level)
    {
        this.currentBigAdsIndex = level;
        for (int i = 0; i <= this.currentBigAdsIndex; i++)
        {
            WorldManagerScript.instance.bigAds.transform.GetChild(i).gameObject.SetActive(true);
            UnActiveBeforeBigAds();
            AdsPageScript.instance.ActiveBigAdsButton.SetActive(false);
            AdsPageScript.instance.DeActiveBigAdsButton.SetActive(true);
        }
    }


    //Storage
    public void OpenNewStorageLevel()
    {
        // Six storage prices, so the index stops at 5.
        if (currentStorageLevelIndex >= StorageLevelPrice.Count - 1) { return; }

        currentStorageLevelIndex++;

        //Active New Store Door
        if(currentStorageLevelIndex == 0)
        {
            // The doors disabled in Awake become usable only with the first storage level.
            ActiveStorageDoor();
        }

        // Like space, storage levels are unlocked by hiding their child.
        storageLevel.transform.GetChild(currentStorageLevelIndex).gameObject.SetActive(false);

        // The achievement is raised once, on the first storage level; failures are swallowed.
        if(currentStorageLevelIndex == 0)
        {
            Debug.Log("Achievement -> Open Storage");
            try
            {
                SteamAchievements.instance.OpenStorage();
            }
            catch { }
        }

    }

    public int GetCurrentStorageLevel()
    {
        return this.currentStorageLevelIndex;
    }

    public float GetNextStorageLevelPrice()
    {
        if (currentStorageLevelIndex < 0)
        {
            return StorageLevelPrice[0];
        }

        // At index 5 the key 6 is missing, so check IsThereNextStorageLevel first.
        return StorageLevelPrice[currentStorageLevelIndex + 1];

    }

    public bool IsThereNextStorageLevel()
    {
        if (currentStorageLevelIndex >= StorageLevelPrice.Count - 1) { return false; }

        return true;
    }

    /// <summary>
    /// Restoring any level of 0 or more re-enables the doors on the first pass; -1 leaves them
    /// disabled.
    /// </summary>
    public void OpenAllStorageLevelsWasPurchased(int level)
    {
        this.currentStorageLevelIndex = level;
        for (int i = 0; i <= this.currentStorageLevelIndex; i++)
        {
            if (i == 0)
            {
                ActiveStorageDoor();
            }

            storageLevel.transform.GetChild(i).gameObject.SetActive(false);
            
        }
    }


    //Active Storage Door
    void ActiveStorageDoor()
    {
        // Every listed door must carry a DoorScript, or GetComponent returns null and the
        // assignment throws.
        foreach (GameObject door in storageDoorsInlvlOne)
        {
            door.GetComponent<DoorScript>().enabled = true;
        }
    }

    void DeActiveStorageDoor()
    {
        foreach (GameObject door in storageDoorsInlvlOne)
        {
            door.GetComponent<DoorScript>().enabled = false;
        }
    }


    //Run VFX And Sounds
    public void RunVFXAndSounds()
    {
        
        // Any exception thrown while starting the coroutine is swallowed.
        try { StartCoroutine(RunEfficts()); } catch { }
    }

    /// <summary>
    /// Plays every sound and particle system, waits five seconds of scaled time, then stops them
    /// all. A second call during a run starts another coroutine; the earlier one's Stop can still
    /// cut the later run short.
    /// </summary>
    IEnumerator RunEfficts()
    {
        foreach (AudioSource source in listOfSounds)
        {
            source.Play();
        }

        foreach (ParticleSystem ps in listOfPS)
        {
            ps.Play();
        }

        yield return new WaitForSeconds(5);

        foreach (AudioSource source in listOfSounds)
        {
            source.Stop();
        }

        foreach (ParticleSystem ps in listOfPS)
        {
            ps.Stop();
        }
    }
}
