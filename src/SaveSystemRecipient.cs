/*
 * Carries out the pending request from SaveLoadSystem when the scene starts, and saves again on
 * quit. NewGame resets the store's look, writes a first save of that state and shows the welcome
 * and tutorial. JoinGame resets the look and then loads the chosen file, so sections the loaders
 * skip keep the defaults. currentStatus is cleared afterward, so each request runs only once.
 */
using EvveTro.Localization.Demo;
using UnityEngine;

public class SaveSystemRecipient : MonoBehaviour
{
    void Start()
    {
        try
        {
            if(SaveLoadSystem.instance.currentStatus == "NewGame")
            {
                try
                {
                    InitSettings();    
                }
                catch
                {

                }
                // The save runs after InitSettings, so the new file records the default look.
                SaveLoadSystem.instance.Save();
                PlayerUI.instance.ActiveWelcome();
                try
                {
                    PlayerUI.instance.ActiveTutorial();
                    if(TutorialManager.instance != null)
                    {
                        TutorialManager.instance.FillTutorial("Go to the candy and toys store");
                        TutorialManager.instance.indexTutorialToCheck = 1;
                    }
                }
                catch
                {

                }
                SaveLoadSystem.instance.currentStatus = "";
            }
            else if(SaveLoadSystem.instance.currentStatus == "JoinGame")
            {
                try
                {
                    InitSettings();    
                }
                catch
                {

                }                
                // InitSettings runs before this load, so the loaded values override the defaults.
                SaveLoadSystem.instance.Load();
                SaveLoadSystem.instance.currentStatus = "";
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    void InitSettings()
    {
        try
        {
            Color tempPrimey;
            ColorUtility.TryParseHtmlString("#D6CDB9FF", out tempPrimey);
            Color tempSecondary;
            ColorUtility.TryParseHtmlString("#2B0025FF", out tempSecondary);
            
            CandyStoreManager.instance.primaryMat.color = tempPrimey;
            CandyStoreManager.instance.secodaryMat.color = tempSecondary;
            // The store name shares the secondary colour.
            CandyStoreManager.instance.storeName.color = tempSecondary;
            CandyStoreManager.instance.storeName.fontSize = 0.7f;
            CandyStoreManager.instance.storeName.text = "Candy & Toys Store";
            
            //Reset Floor
            try 
            {
                foreach(GameObject go in CandyStoreManager.instance.floors)
                {
                    // Every floor gets the first material from the floor-and-wall customiser.
                    go.GetComponent<Renderer>().material = CustomizeManager.instance.ChangeFloorWalls.GetComponentInChildren<ChangeStoreFloorWallMaterials>().
                        Materials[0];
                }
            }
            catch
            {

            }
            
            //Reset Walls
            try
            {
                Color tempWalls;
                ColorUtility.TryParseHtmlString("#FFFFFF", out tempWalls);
                // Every wall is given the colour parsed from #FFFFFF.
                foreach(GameObject go in CandyStoreManager.instance.walls)
                {
                    go.GetComponent<Renderer>().material.color = tempWalls;
                }
            }
            catch
            {

            }
            
            try
            {
                CandyStoreManager.instance.ActiveBeforeSmallAds();
                CandyStoreManager.instance.ActiveBeforeBigAds();
                CandyStoreManager.instance.UnActiveSmallAds();
                CandyStoreManager.instance.UnActiveBigAds();
            }
            catch
            {

            }
        }
        catch
        {

        }
    }

    private void OnApplicationQuit() 
    {
        try
        {
            // The live state is saved first; InitSettings then puts the default look back after
            // the save.
            SaveLoadSystem.instance.Save();    
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
        InitSettings();
    }
}
