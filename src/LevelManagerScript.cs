/*
 * Tracks the player's level, XP and licenses: IncreaseXP adds XP, raises the level by at most one
 * per call while carrying surplus XP forward, and updates PlayerUI's level text and progress
 * slider. SetLevelAndXP_SAVE puts back a stored level and XP and redraws the same UI. licensItems
 * pairs groups of item ids, in the Name-number form that ImageScriptManager resolves, with a price
 * and a level number, and licensesOpened starts with seven ids added when the singleton is
 * created.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelManagerScript : MonoBehaviour
{
    public static LevelManagerScript instance;
    /// <summary>
    /// Levels start at 1 and index xpEachLevel directly.
    /// </summary>
    private int LVL = 1;
    private int XP = 0;
    public List<string> licensesOpened = new List<string>();

    /// <summary>
    /// Each entry lists item ids, a price, the level stored in lvlOpend and an empty license name.
    /// </summary>
    public List<LicensItem> licensItems = new List<LicensItem>()
    {
        new LicensItem(new List<string>() { "CandyBucket-0", "CatsTeddy-8", "CircleTeddy-1" }, 119.9f,3,""),
        new LicensItem(new List<string>() { "DolphinsTeddy-1", "FruitsHTeddy-1", "FruitsHTeddy-0" }, 199.9f,7,""),
        new LicensItem(new List<string>() { "BigCake-4", "BigCake-5", "CakeVCandy-10" }, 219.9f,10,""),
        new LicensItem(new List<string>() { "FruitsVTeddy-0", "CandyBucket-3", "FruitsVTeddy-10", "SweetCarton-2", "CakeVCandy-4" }, 299.9f,14,""),
        new LicensItem(new List<string>() { "CakeVCandy-7", "CakeVCandy-11", "BigCake-2" }, 319.9f,17,""),
        new LicensItem(new List<string>() { "CakeVCandy-18", "CakeVCandy-19", "CakeVCandy-20" }, 319.9f,20,""),
        new LicensItem(new List<string>() { "SheepTeddy-0", "CakeVCandy-0", "FruitsVTeddy-5", "FruitsVTeddy-3", "SweetCarton-8" }, 369.9f,22,""),
        new LicensItem(new List<string>() { "FruitsHTeddy-2", "CircleTeddy-3", "CandyBucket-4" }, 399.9f,25,""),
        new LicensItem(new List<string>() { "CatsTeddy-0", "CandyBucket-2", "BigCake-0" }, 429.9f,30,""),
        new LicensItem(new List<string>() { "FruitsVTeddy-1", "FruitsVTeddy-4", "SweetCarton-5" }, 499.9f,34,""),
        new LicensItem(new List<string>() { "BigCake-1", "CatsTeddy-1", "CircleTeddy-4" }, 519.9f,38,""),
        new LicensItem(new List<string>() { "FruitsVTeddy-6", "SheepTeddy-1", "CakeVCandy-1", "DolphinsTeddy-0", "SweetCarton-6" }, 599.9f,40,""),
        new LicensItem(new List<string>() { "SheepTeddy-2", "SheepTeddy-3", "SheepTeddy-4", "SheepTeddy-5", "SheepTeddy-6" }, 629.9f,42,""),
        new LicensItem(new List<string>() { "SweetCarton-1", "SweetCarton-0", "CakeVCandy-2", "CatsTeddy-7" }, 649.9f,45,""),
        new LicensItem(new List<string>() { "SheepTeddy-7", "SheepTeddy-8", "FruitsVTeddy-11" }, 669.9f,48,""),
        new LicensItem(new List<string>() { "BigCake-6", "CakeVCandy-9", "CakeVCandy-13" }, 679.9f,50,""),
        new LicensItem(new List<string>() { "CakeVCandy-5", "CakeVCandy-6", "CatsTeddy-2", "CatsTeddy-10", "CircleTeddy-2" }, 699.9f,52,""),
        new LicensItem(new List<string>() { "FruitsVTeddy-12", "FruitsVTeddy-13", "FruitsVTeddy-14", "FruitsVTeddy-15", "FruitsVTeddy-16" }, 749.9f,55,""),
        new LicensItem(new List<string>() { "CircleTeddy-5", "FruitsVTeddy-7", "DolphinsTeddy-2", "FruitsVTeddy-8", "FruitsHTeddy-3" }, 799.9f,58,""),
        new LicensItem(new List<string>() { "CakeVCandy-15", "CakeVCandy-16", "CakeVCandy-17" }, 849.9f,61,""),
        new LicensItem(new List<string>() { "FruitsVTeddy-9", "CircleTeddy-6", "SweetCarton-4" }, 899.9f,64,""),
        new LicensItem(new List<string>() { "BigCake-8", "BigCake-9", "CakeVCandy-12" }, 819.9f,70,""),
        new LicensItem(new List<string>() { "CatsTeddy-3", "CatsTeddy-4", "SweetCarton-7" }, 999.9f,78,""),
        new LicensItem(new List<string>() { "CatsTeddy-6", "SweetCarton-10", "SweetCarton-12" }, 1099.9f,85,""),
        new LicensItem(new List<string>() { "CatsTeddy-9", "CircleTeddy-7", "SweetCarton-11", "SweetCarton-14", "SweetCarton-9" }, 1199.9f,100,""),
        new LicensItem(new List<string>() { "BigCake-3", "BigCake-7", "CakeVCandy-8" }, 1299.9f,103,""),
        new LicensItem(new List<string>() { "FruitsVTeddy-17", "FruitsVTeddy-18", "FruitsVTeddy-19", "FruitsVTeddy-20", "CakeVCandy-14" }, 1249.9f,110,"")
    };

    /// <summary>
    /// xpEachLevel[n] is the XP needed to leave level n: 6 at level 1 and 11 at level 2, rising by
    /// 5 up to 496 at index 99, after which 451 to 496 repeats five times for 150 entries in all.
    /// Index 0 is read only if a saved level of 0 is restored.
    /// </summary>
    private List<int> xpEachLevel = new List<int>()
    {1,6,11,16,21,26,31,36,41,46,51,56,61,66,71,76,81,86,91,96,101,106,111,116,121,126,131,136,141,146,151,156,161,166,171,176,181,186,191,196,201,206,211,216,221,226,231,236,241,246,251,256,261,266,271,276,281,286,291,296,301,306,311,316,321,326,331,336,341,346,351,356,361,366,371,376,381,386,391,396,401,406,411,416,421,426,431,436,441,446,451,456,461,466,471,476,481,486,491,496,
        451,456,461,466,471,476,481,486,491,496,
        451,456,461,466,471,476,481,486,491,496,
        451,456,461,466,471,476,481,486,491,496,
        451,456,461,466,471,476,481,486,491,496,
        451,456,461,466,471,476,481,486,491,496
    };

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            // Only the instance that becomes the singleton adds these starting ids, so a duplicate
            // destroyed below leaves the list unchanged.
            licensesOpened.Add("CatsTeddy-5");
            licensesOpened.Add("CandyBucket-1");
            licensesOpened.Add("CircleTeddy-0");
            licensesOpened.Add("FruitsVTeddy-2");
            licensesOpened.Add("SweetCarton-13");
            licensesOpened.Add("SweetCarton-3");
            licensesOpened.Add("CakeVCandy-3");
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void IncreaseXP(int xp)
    {
        int extraXP = 0;
        XP += xp;

        int nextLVLXP = 0;
        // The 500 fallback applies only when LVL is at least 150, which IncreaseXP cannot reach by
        // itself but SetLevelAndXP_SAVE can set.
        if (LVL >= xpEachLevel.Count)
        {
            nextLVLXP = 500;
        }
        else
        {
            nextLVLXP = xpEachLevel[LVL];
        }

        // From a fresh start, IncreaseXP(50) gives XP 50 against a target of 6, so extraXP is 44,
        // LVL becomes 2, the target becomes 11 and XP is set to 44; a later call, even with 0,
        // then raises the level again.
        if (XP >= nextLVLXP)
        {
            extraXP = XP - nextLVLXP;
            // At index 149, the last entry, the level stays put and XP keeps accumulating past the
            // target.
            if (LVL < xpEachLevel.Count - 1)
            {
                nextLVLXP = xpEachLevel[++LVL];
                try
                {
                    if (PlayerUI.instance != null)
                    {
                        StartCoroutine(PlayerUI.instance.TweenNewLevel());
                    }
                }
                catch (System.Exception ex)
                {
                    Debug.Log("Error in TweenNewLevel: " + ex);
                }
                XP = extraXP;
                PlayerUI.instance.levelText.text = LVL.ToString();
            }
        }
        // The progress bar shows XP against the current level's target (after a level-up, the new
        // one's), clamped to 1 because XP can exceed the target at the level cap.
        PlayerUI.instance.levelSlider.value = ((float)XP / (float)nextLVLXP) > 1 ? 1 : ((float)XP / (float)nextLVLXP);
    }

    public int GetLevel()
    {
        return LVL;
    }

    public int GetXP()
    {
        return XP;
    }

    public void SetLevelAndXP_SAVE(int l, int xp)
    {
        // The level and XP are taken as given with no range check, and XP above the target only
        // shows as a full slider until the next IncreaseXP.
        LVL = l;
        PlayerUI.instance.levelText.text = LVL.ToString();

        int nextLVLXP = 0;
        if (LVL >= xpEachLevel.Count)
        {
            nextLVLXP = 500;
        }
        else
        {
            nextLVLXP = xpEachLevel[LVL];
        }
        XP = xp;
        PlayerUI.instance.levelSlider.value = ((float)XP / (float)nextLVLXP) > 1 ? 1 : ((float)XP / (float)nextLVLXP);
    }
}
