/*
 * Keeps one persistent object that reports progress to Steam. Each achievement method asks Steam
 * whether the named achievement is already unlocked and, only when Steam was initialized at Start
 * and it is not, unlocks it and uploads stats. Each counter method reads an integer stat, adds
 * one, writes it back and uploads. Every method logs any exception instead of letting it reach the
 * caller.
 */
using UnityEngine;
using Steamworks;

public class SteamAchievements : MonoBehaviour
{
    /// <summary>
    /// Set by the first copy's Start and null until then, so callers running before that see no
    /// instance.
    /// </summary>
    public static SteamAchievements instance;

    /// <summary>
    /// Captured once in Start from SteamManager.Initialized; a later change there is not picked up.
    /// </summary>
    bool isSteamInitialized = false;

    private void Start()
    {
        // A second copy, such as one loaded again with its scene, destroys itself, so instance
        // stays the first object, which DontDestroyOnLoad keeps across loads.
        if (instance == null)
        {
            Debug.Log("Steam Achievement Created");
            instance = this;
            DontDestroyOnLoad(this.gameObject);
            isSteamInitialized = SteamManager.Initialized;
        }
        else
        {
            Debug.Log("Steam Achievement Destroyed");
            Destroy(this.gameObject);
        }
    }

    public void UpgradeStoreLevel1()
    {
        try
        {
            bool alreadyGeted = false;
            // If the achievement is already unlocked, alreadyGeted comes back true and nothing is
            // set or uploaded, so repeated calls change nothing.
            SteamUserStats.GetAchievement("UPGRADE_STORE_LVL_1", out alreadyGeted);
            if (isSteamInitialized && !alreadyGeted)
            {
                SteamUserStats.SetAchievement("UPGRADE_STORE_LVL_1");
                // SetAchievement only changes the local state; StoreStats uploads it.
                SteamUserStats.StoreStats();
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }    
    public void UpgradeStoreLevel6()
    {
        try
        {
            bool alreadyGeted = false;
            // Same check-then-unlock pattern for the level 6 store upgrade; the achievement
            // methods differ only in their API name.
            SteamUserStats.GetAchievement("UPGRADE_STORE_LVL_6", out alreadyGeted);
            if (isSteamInitialized && !alreadyGeted)
            {
                SteamUserStats.SetAchievement("UPGRADE_STORE_LVL_6");
                SteamUserStats.StoreStats();
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    public void OpenStorage()
    {
        try
        {
            bool alreadyGeted = false;
            SteamUserStats.GetAchievement("OPEN_STORAGE", out alreadyGeted);
            if (isSteamInitialized && !alreadyGeted)
            {
                SteamUserStats.SetAchievement("OPEN_STORAGE");
                SteamUserStats.StoreStats();
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    public void UpgradeDecorationsLevel1()
    {
        try
        {
            bool alreadyGeted = false;
            SteamUserStats.GetAchievement("UPGRADE_DECORATION_LEVEL_1", out alreadyGeted);
            if (isSteamInitialized && !alreadyGeted)
            {
                SteamUserStats.SetAchievement("UPGRADE_DECORATION_LEVEL_1");
                SteamUserStats.StoreStats();
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    public void UpgradeDecorationsLevel3()
    {
        try
        {
            bool alreadyGeted = false;
            SteamUserStats.GetAchievement("UPGRADE_DECORATION_LEVEL_3", out alreadyGeted);
            if (isSteamInitialized && !alreadyGeted)
            {
                SteamUserStats.SetAchievement("UPGRADE_DECORATION_LEVEL_3");
                SteamUserStats.StoreStats();
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    public void ActiveTeddyBear()
    {
        try
        {
            bool alreadyGeted = false;
            SteamUserStats.GetAchievement("ACTIVE_TEDDY_BEAR", out alreadyGeted);
            if (isSteamInitialized && !alreadyGeted)
            {
                SteamUserStats.SetAchievement("ACTIVE_TEDDY_BEAR");
                SteamUserStats.StoreStats();
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    public void CountSellItems()
    {
        try
        {
            int _current;

            // Read-modify-write: a stored 4 becomes 5 and StoreStats uploads it; this path does
            // not consult isSteamInitialized.
            SteamUserStats.GetStat("count_item_sell", out _current);
            _current += 1;
            SteamUserStats.SetStat("count_item_sell", _current);
            SteamUserStats.StoreStats();
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    public void CountOrderCardboard()
    {
        try
        {
            int _current;

            // Same increment pattern as CountSellItems, applied to the cardboard order counter.
            SteamUserStats.GetStat("count_order_cardboard", out _current);
            _current += 1; // Increment progress
            SteamUserStats.SetStat("count_order_cardboard", _current);
            SteamUserStats.StoreStats(); // Store stats on Steam
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    public void CountOrderShelves()
    {
        try
        {
            int _current;

            SteamUserStats.GetStat("count_order_shelves", out _current);
            _current += 1; // Increment progress
            SteamUserStats.SetStat("count_order_shelves", _current);
            SteamUserStats.StoreStats(); // Store stats on Steam
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }
}
