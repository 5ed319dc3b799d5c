/*
 * Keeps one persistent component that writes the whole store's state to a JSON file and rebuilds
 * that state from the file. Save clears the shared static AllData record, lets each section saver
 * copy live scene state into it, and writes it with JsonUtility to
 * currentFileWillOpenAndInteractWith. Load reads that path, replaces AllData and runs the matching
 * loaders, which instantiate prefabs or push values into other managers' singletons. Nearly every
 * section and most per-object steps have their own try/catch that discards the exception, so a
 * failing object or section is dropped while the rest are still saved or restored. Shelf, storage,
 * hand-truck and employee slots are stored as ordered lists and restored by position.
 */
using EvveTro.Localization.Demo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class SaveLoadSystem : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance whose Start runs; SaveSystemRecipient reaches the system through
    /// it.
    /// </summary>
    public static SaveLoadSystem instance;

    /// <summary>
    /// Folder for save files, built in Start from Application.persistentDataPath plus a PELNETOSAVE
    /// subfolder; the file-listing methods rely on Start having set it.
    /// </summary>
    public string DirSave;

    /// <summary>
    /// Path of the file that Save writes and Load reads. It is used exactly as given and never
    /// combined with DirSave, so callers must assign the full path before either call.
    /// </summary>
    public string currentFileWillOpenAndInteractWith = "";

    /// <summary>
    /// Cache of full file paths in DirSave, replaced as a whole on each GetAllFiles call.
    /// </summary>
    private List<string> allFiles = new List<string>();

    /// <summary>
    /// Read by SaveSystemRecipient when a scene starts: NewGame makes it save and JoinGame makes it
    /// load, and it sets the value back to empty afterward.
    /// </summary>
    public string currentStatus = "";

    private void Start() 
    {
        // Singleton guard: the first object keeps the role and survives scene changes through
        // DontDestroyOnLoad, and any later copy, such as one in a reloaded scene, destroys itself.
        // The static AllData is shared by all of them either way.
        if(instance == null)
        {
            instance = this;
            DirSave = Application.persistentDataPath + "/PELNETOSAVE/";        
            Debug.Log(DirSave);
            DontDestroyOnLoad(this.gameObject);
            GetAllFiles();
        }
        else
            Destroy(this.gameObject);
    }

    /// <summary>
    /// Rescans the folder on every call, so the list shows files added or deleted since the last
    /// scan.
    /// </summary>
    public List<string> GetAllFilesList()
    {
        GetAllFiles();
        return allFiles;
    }
    
    /// <summary>
    /// Makes sure the save folder exists, then keeps the full paths that Directory.GetFiles
    /// returns; files in subfolders are not listed.
    /// </summary>
    private void GetAllFiles()
    {
        if(!File.Exists(DirSave))
        {
            Directory.CreateDirectory(DirSave);
        }
        allFiles = Directory.GetFiles(DirSave).ToList();
    }

    public void Save()
    {
        // The folder is also created here, so Save works even if GetAllFiles never ran.
        if(!Directory.Exists(DirSave))
        {
            Directory.CreateDirectory(DirSave);
        }

        Debug.Log(currentFileWillOpenAndInteractWith + "------------------------------------------");
        try
        {
            // AllData is static and the savers append to its lists, so clearing must come before
            // FillDataForSave; otherwise a second save in one session would also write the
            // previous save's entries.
            FreeAllArrays();
            FillDataForSave();
            string json = JsonUtility.ToJson(AllData, true);
            // WriteAllText replaces any file already at that path. An exception thrown while
            // clearing or filling reaches the catch before this line, so the file on disk is left
            // untouched.
            File.WriteAllText(currentFileWillOpenAndInteractWith, json);
            Debug.Log("Save Done<><><><><>");
        }
        catch(Exception ex)
        {
            Debug.LogError(ex);
            Debug.Log("Minotec Here Crash Save");
        }
    }

    /// <summary>
    /// Each saver fills one section of AllData from a live manager or from a list of scene objects.
    /// The sections don't depend on each other, and most savers swallow their own exceptions, so a
    /// failing section keeps whatever FreeAllArrays left in it.
    /// </summary>
    private void FillDataForSave()
    {
        PriceAndLicensSaver();
        StoreShelvesSaver();
        CardboardSaver();
        CopmuterSaver();
        CandyStoreSaver();
        StorageShelfSaver();
        PlayerInfoSaver();
        BankSaver();
        VendingMachineSaver();
        EmployeeSaver();

        OutDoorCustomizeSaver();
        HandTruckSaver();
        WorldThingsSaver();
        InsideCustomizationSaver();
    }
    
    public void Load()
    {
        if(File.Exists(currentFileWillOpenAndInteractWith))
        {
            string json = File.ReadAllText(currentFileWillOpenAndInteractWith);
            // The deserialized object replaces the static AllData, so nothing from the earlier
            // record survives. Text that is not valid JSON makes FromJson throw, and Load has no
            // catch, so the exception goes to the caller.
            AllData = JsonUtility.FromJson<DataClass>(json);
            SpawnDataLoad();
            Debug.Log("Load Done<><><><><>");
        }
        else
            Debug.Log("Minotec - No File");
    }

    /// <summary>
    /// Loaders run in the same section order as the savers. Most of them instantiate new objects
    /// instead of changing existing ones, so running Load twice in one scene creates the shelves,
    /// boxes and machines a second time.
    /// </summary>
    private void SpawnDataLoad()
    {
        PriceAndLicensLoader();
        StoreShelfLoader();
        CardboardLoader();
        ComputerLoader();
        CandyStoreLoader();
        StorageShelfLoader();
        PlayerInfoLoader();
        BankLoader();
        VendingMachineLoader();
        EmployeeLoader();

        OutDoorCustomizeLoader();
        HandTruckLoader();
        WorldThingsLoader();
        InsideCustomizationLoader();
    }
    
    //*************************************** Save And Load ***************************************

    //**************************** Store Shelf ****************************
    private void StoreShelvesSaver()
    {
        // Each owned shelf becomes one StoreShelfSave holding its object name, built flag and
        // transform. The loader later passes that name to GetShelfPrefab as the shelf ID.
        foreach(GameObject go in CustomerAiManager.instance.ShelvesOwned)
        {
            try
            {
                StoreShelfSave sss = new StoreShelfSave(go.name, go.GetComponent<ShelfScript>().isTheShelfBuilded, go.transform.position, go.transform.rotation);
                foreach(GameObject slot in go.GetComponent<ShelfScript>().slots)
                {
                    try
                    {
                        // holderID is the item ID shown on the slot's banner. It stays empty when
                        // the banner or its script is missing, because the inner catch swallows
                        // that error and the slot is still saved.
                        string holderID = "";
                        try
                        {
                            holderID = slot.GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().itemNameId;
                        }
                        catch
                        {

                        }
                        // An empty slot is written with the literal itemID Empty and count 0, and
                        // the loader tests for that exact string.
                        if(slot.transform.GetComponent<ShelfSlot>().IsSlotEmpty())
                            sss.slots.Add(new StoreShelfSlotSave("Empty", 0, holderID));
                        else{
                            // A filled slot joins type and ID with a dash: if GetCurrentType
                            // returns Toy and GetCurrentID returns 3, the slot saves Toy-3 with
                            // its item count.
                            string itemInSlot = slot.transform.GetComponent<ShelfSlot>().GetCurrentType() + "-" + 
                                slot.transform.GetComponent<ShelfSlot>().GetCurrentID();
                            sss.slots.Add(new StoreShelfSlotSave(itemInSlot, slot.transform.GetComponent<ShelfSlot>().GetItemCountInSlot(), holderID));
                        }
                    }
                    catch
                    {

                    }
                }
                // The shelf record is added only after all its slots were visited; a slot whose
                // step threw is absent from sss.slots.
                AllData.storeShelves.Add(sss);
            }
            catch
            {

            }
        }
    }

    private void StoreShelfLoader()
    {
        foreach(StoreShelfSave sss in AllData.storeShelves)
        {
            try
            {
                // Each saved shelf is instantiated at its saved position and rotation from the
                // prefab that GetShelfPrefab returns for its saved ID. If the lookup or the
                // instantiate throws, the whole shelf is skipped.
                GameObject shelf = Instantiate(PrefabScriptManager.instance.GetShelfPrefab(sss.shelfID), sss.shelfPos, sss.shelfRot);
                shelf.GetComponent<ShelfScript>().isTheShelfBuilded = sss.isBuilded;
                // Saved slots are applied by index, so entry i goes to slot i of the new shelf, in
                // the same order as the saver's walk over the shelf's slots.
                for(int i = 0; i < sss.slots.Count; i++)
                {
                    try
                    {
                        // A filled slot is rebuilt from its Type-ID string, count and banner ID;
                        // an Empty slot only gets its banner image back from lastItemId.
                        if(sss.slots[i].itemID != "Empty")
                            shelf.GetComponent<ShelfScript>().slots[i].GetComponent<ShelfSlot>().FillItemsInSlot_Save(sss.slots[i].itemID, 
                                sss.slots[i].itemCount, sss.slots[i].lastItemId);
                        else
                        {
                            shelf.GetComponent<ShelfScript>().slots[i].GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>()
                                .SetImage(sss.slots[i].lastItemId);
                        }
                    }
                    catch
                    {

                    }
                }
                // The shelf is registered with CustomerAiManager after its slots are filled.
                CustomerAiManager.instance.AddNewShelfOnArray(shelf);
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// As with the store shelves, a shelf that throws while being read is left out of this save
    /// and the rest are still saved.
    /// </summary>
    private void StorageShelfSaver()
    {
        foreach(GameObject go in CustomerAiManager.instance.StorageShelvesOwned)
        {
            try
            {
                // Same header as a store shelf: the object name serves as shelf ID, plus the built
                // flag and transform.
                StorageShelfSave sss = new StorageShelfSave(go.name, go.GetComponent<StorageShelfScript>().isTheShelfBuilded, go.transform.position, go.transform.rotation);
                foreach(GameObject slot in go.GetComponent<StorageShelfScript>().Slots)
                {
                    try
                    {
                        string holderID = "";
                        try
                        {
                            holderID = slot.GetComponent<StorageShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().itemNameId;
                        }
                        catch
                        {

                        }
                        // A slot takes one of three shapes. With no box, cardboard and item are
                        // both Empty. With an empty box, the box name and open flag are kept, with
                        // item Empty and count 0. With a filled box, the item ID and count from
                        // its CardboardScript are added.
                        if(slot.transform.GetComponent<StorageShelfSlot>().IsSlotEmpty())
                            sss.slots.Add(new StorageSlotSave("Empty", "Empty", 0, false, holderID));
                        else{
                            if(slot.transform.GetComponent<StorageShelfSlot>().cardboardInSlot.GetComponent<CardboardScript>().IsBoxEmpty())
                                sss.slots.Add(new StorageSlotSave(
                                    slot.transform.GetComponent<StorageShelfSlot>().cardboardInSlot.name, 
                                    "Empty", 
                                    0, 
                                    slot.transform.GetComponent<StorageShelfSlot>().cardboardInSlot.GetComponent<CardboardScript>().isOpen,
                                    holderID));
                            else
                                sss.slots.Add(new StorageSlotSave(
                                    slot.transform.GetComponent<StorageShelfSlot>().cardboardInSlot.name, 
                                    slot.transform.GetComponent<StorageShelfSlot>().cardboardInSlot.GetComponent<CardboardScript>().GetCurrentItemID_SAVE(), 
                                    slot.transform.GetComponent<StorageShelfSlot>().cardboardInSlot.GetComponent<CardboardScript>().GetCountItem_SAVE(),
                                    slot.transform.GetComponent<StorageShelfSlot>().cardboardInSlot.GetComponent<CardboardScript>().isOpen,
                                    holderID));
                        }
                    }
                    catch
                    {

                    }
                }
                AllData.storageShelves.Add(sss);
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// As with the store shelves, a shelf that fails to load, such as one whose prefab is missing,
    /// is skipped and the rest still load.
    /// </summary>
    private void StorageShelfLoader()
    {
        foreach(StorageShelfSave sss in AllData.storageShelves)
        {
            try
            {
                GameObject storageShelf = Instantiate(PrefabScriptManager.instance.GetStorageShelfPrefab(sss.shelfID), sss.shelfPos, sss.shelfRot);
                storageShelf.GetComponent<StorageShelfScript>().isTheShelfBuilded = sss.isBuilded;
                for(int i = 0; i < sss.slots.Count; i++)
                {
                    try
                    {
                        // A slot that had a box gets a new box instantiated from the cardboard
                        // prefab and put into it; a slot without one only gets its banner image.
                        if(sss.slots[i].cardboardID != "Empty")
                        {
                            // The prefab index is the text after the first dash of the saved box
                            // name: Box-2 gives 2. A name with no dash throws on [1], and a second
                            // part that isn't an integer throws in int.Parse; either way the catch
                            // skips the slot.
                            string cardboardString = sss.slots[i].cardboardID.Split('-')[1];
                            int cardboardInt = int.Parse(cardboardString);
                            GameObject box = Instantiate(PrefabScriptManager.instance.GetCardboardPrefab(cardboardInt));
                            if(sss.slots[i].itemID != "Empty")
                            {
                                box.GetComponent<CardboardScript>().FillCardboardWithSomeItemsOnCreate_SAVE(sss.slots[i].itemID, 
                                    sss.slots[i].countInBox);
                            }
                            else
                            {
                                // An empty box gets its image and counter refreshed instead of
                                // being filled.
                                box.GetComponent<CardboardScript>().RefreshCurrentItemImage();
                                box.GetComponent<CardboardScript>().RefreshItemCounterText();                        
                            }
                            // The box receives the negation of the saved isOpen flag: a box saved
                            // as open has isOpen set to false here, before it goes into the slot.
                            // CardboardLoader does the same.
                            box.GetComponent<CardboardScript>().isOpen = !sss.slots[i].isOpen;
                            // The box was instantiated with no position or rotation before this
                            // call.
                            storageShelf.GetComponent<StorageShelfScript>().Slots[i].GetComponent<StorageShelfSlot>().PutCardboardInThisSlot_SAVE(
                                box, sss.slots[i].lastItemID);
                        }
                        else
                        {
                            storageShelf.GetComponent<StorageShelfScript>().Slots[i].GetComponent<StorageShelfSlot>().imgBanner.GetComponent<ImgBannerScript>()
                                .SetImage(sss.slots[i].lastItemID);
                        }                    
                    }
                    catch
                    {

                    }
                }
                // Unlike store shelves, storage shelves are added straight to StorageShelvesOwned,
                // the list that StorageShelfSaver iterates.
                CustomerAiManager.instance.StorageShelvesOwned.Add(storageShelf);
            }
            catch
            {

            }
        }
    }

    //**************************** Cardboard ****************************
    private void CardboardSaver()
    {
        // Loose boxes in CardboardOwned are saved with their name, their item ID or Empty, count,
        // open flag and transform. A box that throws is left out.
        foreach(GameObject go in CustomerAiManager.instance.CardboardOwned)
        {
            try
            {
                if(go.GetComponent<CardboardScript>().IsBoxEmpty())
                {
                    AllData.cardboardSaves.Add(new CardboardSave(go.name, "Empty", 0, go.GetComponent<CardboardScript>().isOpen, go.transform.position, go.transform.rotation));
                }
                else
                    AllData.cardboardSaves.Add(new CardboardSave(go.name, go.GetComponent<CardboardScript>().GetCurrentItemID_SAVE(), 
                        go.GetComponent<CardboardScript>().GetCountItem_SAVE(), go.GetComponent<CardboardScript>().isOpen, 
                        go.transform.position, go.transform.rotation));
            }
            catch
            {

            }
        }
    }

    private void CardboardLoader()
    {
        foreach(CardboardSave cs in AllData.cardboardSaves)
        {
            try
            {
                // Same prefab lookup as for storage slots: the integer after the first dash of the
                // saved name, so Box-2 loads cardboard prefab 2.
                string boxString = cs.cardboardID.Split('-')[1];
                int boxInt = int.Parse(boxString);

                GameObject box;
                // Both branches create the box at the saved transform; only the contents step
                // differs.
                if(cs.itemsID == "Empty")
                {
                    box = Instantiate(PrefabScriptManager.instance.GetCardboardPrefab(boxInt), cs.cardboardPos, cs.cardboardRot);
                    box.GetComponent<CardboardScript>().RefreshCurrentItemImage();
                    box.GetComponent<CardboardScript>().RefreshItemCounterText();
                }
                else
                {
                    box = Instantiate(PrefabScriptManager.instance.GetCardboardPrefab(boxInt), cs.cardboardPos, cs.cardboardRot);
                    box.GetComponent<CardboardScript>().FillCardboardWithSomeItemsOnCreate_SAVE(cs.itemsID, cs.itemCount);
                }
                
                // Inverted in the same way as storage-shelf boxes, then the box is registered with
                // CustomerAiManager.
                box.GetComponent<CardboardScript>().isOpen = !cs.isOpen;
                CustomerAiManager.instance.AddNewCardboardOnArray(box);
            }
            catch
            {

            }
        }
    }

    //**************************** Computer ****************************
    private void CopmuterSaver()
    {
        try
        {
            // The computer's name is written, but ComputerLoader reads only the position and
            // rotation.
            AllData.computerSave = new ComputerSave(CasherScript.instance.gameObject.name, CasherScript.instance.transform.position, 
                CasherScript.instance.transform.rotation);
        }
        catch
        {

        }
    }

    private void ComputerLoader()
    {
        try
        {
            // The computer keeps its scene placement unless a save exists and its position is not
            // exactly the origin, so a saved position of (0,0,0) counts as no position.
            if(AllData.computerSave != null && AllData.computerSave.computerPos != new Vector3(0,0,0))
            {
                CasherScript.instance.transform.position = AllData.computerSave.computerPos;
                CasherScript.instance.transform.rotation = AllData.computerSave.computerRot;
            }
        }
        catch
        {

        }
    }
    //**************************** Candy Store ****************************
    private void CandyStoreSaver()
    {
        try
        {
            // Store upgrade levels and ad timers come from two singletons; if either one throws,
            // this section stays null as FreeAllArrays left it.
            AllData.candyStoreSave = new CandyStoreSave(CandyStoreManager.instance.GetCurrentSpaceLevel(), 
                CandyStoreManager.instance.GetCurrentDecorationLevel(), CandyStoreManager.instance.GetCurrentBearLevel(),
                CandyStoreManager.instance.GetCurrentStorageLevel(), CandyStoreManager.instance.GetCurrentSmallAdsLevel(),
                AdsPageScript.instance.currentTimeForSmallAds, CandyStoreManager.instance.GetCurrentBigAdsLevel(),
                AdsPageScript.instance.currentTimeForBigAds);
        }
        catch
        {

        }
    }

    private void CandyStoreLoader()
    {
        try
        {
            // All steps share one try, so a null candyStoreSave or a throw in any call skips every
            // later step, while the steps before it stay applied. Each ad timer is assigned right
            // after its matching activation call.
            CandyStoreManager.instance.OpenAllSpaceLevelsWasPurchased(AllData.candyStoreSave.spaceLevel);
            CandyStoreManager.instance.OpenAllDecorationLevelsWasPurchased(AllData.candyStoreSave.decorationLevel);
            CandyStoreManager.instance.OpenAllBearLevelsWasPurchased(AllData.candyStoreSave.teddyLevel);
            CandyStoreManager.instance.OpenAllStorageLevelsWasPurchased(AllData.candyStoreSave.storageLevel);
            CandyStoreManager.instance.ActiveSmallAdsWasPurchased(AllData.candyStoreSave.smallAdsLevel);
            AdsPageScript.instance.currentTimeForSmallAds = AllData.candyStoreSave.smallAdsLevelTime;
            CandyStoreManager.instance.ActiveBigAdsWasPurchased(AllData.candyStoreSave.bigAdsLevel);
            AdsPageScript.instance.currentTimeForBigAds = AllData.candyStoreSave.bigAdsLevelTime;
        }
        catch
        {

        }
    }

    //**************************** PlayerInfo ****************************
    private void PlayerInfoSaver()
    {
        try
        {
            // Money, level and XP are captured in one record and restored together by
            // PlayerInfoLoader.
            AllData.playerInfoSave = new PlayerInfoSave(MoneyManager.instance.GetMoney(), LevelManagerScript.instance.GetLevel(), 
                LevelManagerScript.instance.GetXP());
        }
        catch
        {

        }


    }

    private void PlayerInfoLoader()
    {
        try
        {
            Debug.Log(AllData.candyStoreSave.spaceLevel + "--------");
            MoneyManager.instance.SetMoney(AllData.playerInfoSave.mny);
            LevelManagerScript.instance.SetLevelAndXP_SAVE(AllData.playerInfoSave.lvl, AllData.playerInfoSave.xp);
        }
        catch
        {

        }

    }
    //**************************** Price and License ****************************
    private void PriceAndLicensSaver()
    {
        try
        {
            // A new record is made on each save, because FreeAllArrays sets this field to null.
            AllData.priceAndLicensSave = new PriceAndLicensSave();
            // Prices are stored as a list of name/price pairs: entry i pairs the key of the i-th
            // element of ItemCopyPrice with the i-th entry of its Values.
            for(int i = 0; i < PrefabScriptManager.instance.ItemCopyPrice.Count; i++)
            {
                AllData.priceAndLicensSave.itemPriceSaves.Add(new ItemPriceSave(
                    PrefabScriptManager.instance.ItemCopyPrice.ElementAt(i).Key, 
                    PrefabScriptManager.instance.ItemCopyPrice.Values.ElementAt(i)));
            }
            AllData.priceAndLicensSave.licenses = LevelManagerScript.instance.licensesOpened;
        }
        catch
        {

        }
    }

    private void PriceAndLicensLoader()
    {
        try
        {
            if(AllData.priceAndLicensSave.itemPriceSaves.Count > 0)
            {
                for(int i = 0; i < AllData.priceAndLicensSave.itemPriceSaves.Count; i++)
                {
                    // Each saved name's price overwrites the current value through the indexer;
                    // names that exist only in the running game keep their current price.
                    PrefabScriptManager.instance.ItemCopyPrice[AllData.priceAndLicensSave.itemPriceSaves[i].name] = 
                        AllData.priceAndLicensSave.itemPriceSaves[i].price;
                }
            }
            // Licenses are merged, not replaced: each saved license not already opened is
            // appended, so licenses opened before loading stay and none is added twice.
            for(int i = 0; i < AllData.priceAndLicensSave.licenses.Count; i++)
            {
                if(!LevelManagerScript.instance.licensesOpened.Contains(
                    AllData.priceAndLicensSave.licenses[i]))
                {
                    LevelManagerScript.instance.licensesOpened.Add(AllData.priceAndLicensSave.licenses[i]);
                }
            }
        }
        catch
        {
            
        }
    }

    //**************************** Bank ****************************
    private void BankSaver()
    {
        try
        {
            // The bank's bag state, balances, refund settings and time are copied field by field,
            // and BankLoader writes the same set back.
            AllData.bankSave = new BankSave(BankScript.instance.isHaveBag, BankScript.instance.currentCashBag, 
                BankScript.instance.remainingAmount, BankScript.instance.refundEachDay, BankScript.instance.minAmountForRef, 
                BankScript.instance.time);
        }
        catch
        {

        }
    }

    private void BankLoader()
    {
        try
        {
            BankScript.instance.isHaveBag = AllData.bankSave.isHaveBag;
            BankScript.instance.currentCashBag = AllData.bankSave.currentCashBag;
            BankScript.instance.remainingAmount = AllData.bankSave.remainingAmount;
            BankScript.instance.refundEachDay = AllData.bankSave.refundEachDay;
            BankScript.instance.minAmountForRef = AllData.bankSave.minAmountForRef;
            BankScript.instance.time = AllData.bankSave.time;
            // RefreshUI runs last so the display shows the loaded values; if an earlier assignment
            // throws, the refresh is skipped too.
            BankScript.instance.RefreshUI();
        }
        catch
        {

        }
    }

    //**************************** Vending Machine ****************************
    public void VendingMachineSaver()
    {
        foreach(GameObject go in CustomerAiManager.instance.VendingOwned)
        {
            try
            {
                // Each owned vending machine saves its name as prefab ID, along with its built
                // flag, the money inside, item count and transform.
                AllData.vendingMachineSave.Add(new VendingMachineSave(go.name, go.GetComponent<VendingScript>().isTheShelfBuilded, 
                    go.GetComponent<VendingScript>().vMoney, go.GetComponent<VendingScript>().currentItemsCountInVending, 
                    go.transform.position, go.transform.rotation));
            }
            catch
            {

            }
        }
    }

    public void VendingMachineLoader()
    {
        foreach(VendingMachineSave vms in AllData.vendingMachineSave)
        {
            try
            {
                GameObject vendingMachine = Instantiate(PrefabScriptManager.instance.GetVendingPrefab(vms.id), vms.venPos, vms.venRot);
                vendingMachine.GetComponent<VendingScript>().isTheShelfBuilded = vms.isBuilded;
                vendingMachine.GetComponent<VendingScript>().vMoney = vms.mnyIn;
                vendingMachine.GetComponent<VendingScript>().currentItemsCountInVending = vms.currentItemCount;
                // The count is both assigned to the field and passed to FillVending_SAVE.
                vendingMachine.GetComponent<VendingScript>().FillVending_SAVE(vms.currentItemCount);
                // Vending machines are registered through the same AddNewShelfOnArray call as
                // store shelves.
                CustomerAiManager.instance.AddNewShelfOnArray(vendingMachine);
            }
            catch
            {

            }
        }
    }

    //**************************** EMPLOYEESSS ****************************
    private void EmployeeSaver()
    {
        try
        {
            // The cashier is always a single record; restockers and storage managers get one
            // record per slot in EmployeeManagerScript's lists.
            AllData.cashierEmployee = new EmployeeSave("cashier", EmployeePage.Instance.cashierOnOff, 
                EmployeePage.Instance.cashierTimeForCost);
            foreach(GameObject go in EmployeeManagerScript.instance.currentRestockersInMap)
            {
                try
                {
                    // An empty slot is still written, as a blank record with onOff false and time
                    // 0, so record i keeps matching slot i; EmployeeLoader passes i back as the
                    // slot index. For example, slots [worker, null, worker] save as on, off, on.
                    if(go == null)
                    {
                        AllData.restockerEmployee.Add(new EmployeeSave("", false, 0));
                        continue;
                    }
                    AllData.restockerEmployee.Add(new EmployeeSave("restocker", true,
                        go.GetComponent<RestockerScript>().currentTime));                    
                }
                catch
                {

                }
            }
            // Storage managers follow the same per-slot rule; unlike for restockers, an error here
            // is logged.
            foreach(GameObject go in EmployeeManagerScript.instance.currentStorageManagerInMap)
            {
                try
                {
                    if(go == null)
                    {
                        AllData.storageManagerEmployee.Add(new EmployeeSave("", false, 0));
                        continue;
                    }
                    AllData.storageManagerEmployee.Add(new EmployeeSave("StorageManager", true,
                        go.GetComponent<StorageManagerScript>().currentTime));                    
                }
                catch(Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }
        catch
        {

        }
    }

    private void EmployeeLoader()
    {
        try
        {
            // The cashier is applied first; if that throws, the outer catch also skips the
            // restockers and storage managers.
            EmployeePage.Instance.SetCashierSettings_SAVE(AllData.cashierEmployee.onOff, AllData.cashierEmployee.time);
            try
            {
                for(int i = 0; i < AllData.restockerEmployee.Count; i++)
                {
                    try
                    {
                        // i is the slot position recorded by EmployeeSaver, so each setting lands
                        // on the slot it came from; a failing slot is skipped without affecting
                        // the others.
                        EmployeePage.Instance.SetReStockerSettings_SAVE(
                        AllData.restockerEmployee[i].onOff,
                        AllData.restockerEmployee[i].time,
                        i);    
                    }
                    catch
                    {

                    }
                }
                for(int i = 0; i < AllData.storageManagerEmployee.Count; i++)
                {
                    try
                    {
                        EmployeePage.Instance.SetStorageManagerSettings_SAVE(
                        AllData.storageManagerEmployee[i].onOff,
                        AllData.storageManagerEmployee[i].time,
                        i);    
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
        }
        catch
        {

        }
    }

    //**************************** OutDoor Customization ****************************
    private void OutDoorCustomizeSaver()
    {
        try
        {
            // When the name changer holds a non-empty OriginalNameColor, the Original values kept
            // by the customise components are saved; otherwise the live material colours and
            // store-name text are read and converted to hex.
            if(CustomizeManager.instance.NameChanger.GetComponent<ChangeStoreNameBanner>().OriginalNameColor != "")
            {
                AllData.outDoorCustomizationSave = new OutDoorCustomizationSave(
                    CustomizeManager.instance.BannerChanger.GetComponent<ChangeBannersColor>().OriginalPrimeColor,
                    CustomizeManager.instance.BannerChanger.GetComponent<ChangeBannersColor>().OriginalSecondaryColor,
                    CustomizeManager.instance.NameChanger.GetComponent<ChangeStoreNameBanner>().OriginalName,
                    CustomizeManager.instance.NameChanger.GetComponent<ChangeStoreNameBanner>().OriginalFontSize,
                    CustomizeManager.instance.NameChanger.GetComponent<ChangeStoreNameBanner>().OriginalNameColor
                );
                Debug.Log("First Try");
            }
            else
            {
                    // ColorUtility.ToHtmlStringRGBA returns eight hex digits with no leading #, so
                    // white becomes FFFFFFFF; the loader adds the # back before parsing.
                    AllData.outDoorCustomizationSave = new OutDoorCustomizationSave(
                    ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.primaryMat.color),
                    ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.secodaryMat.color),
                    CandyStoreManager.instance.storeName.text,
                    CandyStoreManager.instance.storeName.fontSize,
                    ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.storeName.color)
                );   
                Debug.Log("Secound Try");
            }
        }
        catch
        {
            // Any exception in the branches above, such as a missing component, falls back to the
            // live values. This catch has no try of its own, so if reading the live values throws
            // as well, the exception leaves the method, passes through FillDataForSave and reaches
            // Save's catch, and no file is written.
            AllData.outDoorCustomizationSave = new OutDoorCustomizationSave(
                    ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.primaryMat.color),
                    ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.secodaryMat.color),
                    CandyStoreManager.instance.storeName.text,
                    CandyStoreManager.instance.storeName.fontSize,
                    ColorUtility.ToHtmlStringRGBA(CandyStoreManager.instance.storeName.color)
                );   
            Debug.Log("Wrong Try");
        }
    }

    private void OutDoorCustomizeLoader()
    {
        try
        {
            // A record with an empty store name or a font size of 0 is ignored, which leaves the
            // look the scene already has; after JoinGame that is the default look set by
            // InitSettings.
            if(AllData.outDoorCustomizationSave.storeName == "" || AllData.outDoorCustomizationSave.storeNameFontSize == 0)
                return;
            Color tempPrime;
            // Saved colours lack the #, so it is prepended: D6CDB9FF is parsed as #D6CDB9FF.
            ColorUtility.TryParseHtmlString("#" + AllData.outDoorCustomizationSave.primeColor, out tempPrime);
            Color tempSecondry;
            ColorUtility.TryParseHtmlString("#" + AllData.outDoorCustomizationSave.secondaryColor, out tempSecondry);
            Color tempNametext;
            ColorUtility.TryParseHtmlString("#" + AllData.outDoorCustomizationSave.storeNameColor, out tempNametext);
            CandyStoreManager.instance.primaryMat.color = tempPrime;
            CandyStoreManager.instance.secodaryMat.color = tempSecondry;
            CandyStoreManager.instance.storeName.color = tempNametext;
            // The name text is set last, after its colour and font size.
            CandyStoreManager.instance.storeName.fontSize = AllData.outDoorCustomizationSave.storeNameFontSize;
            CandyStoreManager.instance.storeName.text = AllData.outDoorCustomizationSave.storeName;    
        }
        catch
        {

        }
    }

    //**************************** Inside Customization ****************************
    public void InsideCustomizationSaver()
    {
        try
        {
            // Only the floor material index and wall colour held by CandyStoreManager are saved,
            // and SetInsideCustomization applies both on load.
            AllData.insideCustomizationSave = new InsideCustomizationSave(CandyStoreManager.instance.floorMatIndexSAVE, 
                CandyStoreManager.instance.wallColSAVE);            
        }
        catch
        {

        }
    }

    public void InsideCustomizationLoader()
    {
        try
        {
            CandyStoreManager.instance.SetInsideCustomization(
                AllData.insideCustomizationSave.indexOfMaterialFloor, 
                AllData.insideCustomizationSave.wallsColor);
        }
        catch
        {

        }
    }

    //**************************** HandTruck ****************************
    private void HandTruckSaver()
    {
        try
        {
            // A new record is made on each save. Hand-truck slots are written in order as
            // StorageSlotSave entries with the banner ID left empty.
            AllData.handTruckSave = new HandTruckSave();
            foreach(GameObject go in HandTruck.Instance.Slots)
            {
                try
                {
                    // Same three shapes as a storage slot: no box, an empty box, or a box with
                    // item ID and count.
                    if(go.GetComponent<HandTruckSlot>().IsHandTruckSlotEmpty())
                        AllData.handTruckSave.slots.Add(new StorageSlotSave("Empty", "Empty", 0, false, ""));
                    else{
                        if(go.GetComponent<HandTruckSlot>().cardboardInSlot.GetComponent<CardboardScript>().IsBoxEmpty())
                            AllData.handTruckSave.slots.Add(new StorageSlotSave(
                                go.transform.GetComponent<HandTruckSlot>().cardboardInSlot.name, 
                                "Empty", 
                                0, 
                                go.GetComponent<HandTruckSlot>().cardboardInSlot.GetComponent<CardboardScript>().isOpen,
                                ""));
                        else
                            AllData.handTruckSave.slots.Add(new StorageSlotSave(
                                go.transform.GetComponent<HandTruckSlot>().cardboardInSlot.name, 
                                go.transform.GetComponent<HandTruckSlot>().cardboardInSlot.GetComponent<CardboardScript>().GetCurrentItemID_SAVE(), 
                                go.transform.GetComponent<HandTruckSlot>().cardboardInSlot.GetComponent<CardboardScript>().GetCountItem_SAVE(),
                                go.transform.GetComponent<HandTruckSlot>().cardboardInSlot.GetComponent<CardboardScript>().isOpen,
                                ""));
                    }
                }
                catch
                {

                }
            }
        }
        catch(Exception e)
        {
            Debug.LogError(e);
        }
    }

    private void HandTruckLoader()
    {
        try
        {
            // Saved slots are restored by index into HandTruck.Instance.Slots; Empty entries are
            // passed over and leave the slot as it is.
            for(int i = 0; i < AllData.handTruckSave.slots.Count; i++)
            {
                try
                {
                    if(AllData.handTruckSave.slots[i].cardboardID != "Empty")
                    {
                        // The prefab index is taken after the first dash of the saved box name, as
                        // for shelves.
                        string cardboardString = AllData.handTruckSave.slots[i].cardboardID.Split('-')[1];
                        int cardboardInt = int.Parse(cardboardString);
                        GameObject box = Instantiate(PrefabScriptManager.instance.GetCardboardPrefab(cardboardInt));
                        box.GetComponent<CardboardScript>().FillCardboardWithSomeItemsOnCreate_SAVE(AllData.handTruckSave.slots[i].itemID, 
                                AllData.handTruckSave.slots[i].countInBox);

                        // The box is created without a position and handed to slot i.
                        HandTruck.Instance.Slots[i].GetComponent<HandTruckSlot>().PutCardboardInThisSlot_SAVE(
                            box);
                    }                    
                }
                catch
                {

                }
            }
        }
        catch(Exception e)
        {
            Debug.LogError(e);
        }
    }

    //**************************** World Things ****************************
    private void WorldThingsSaver()
    {
        try
        {
            // Trash objects are saved in list order, with position and rotation only. Because the
            // try wraps the whole foreach, one object that throws ends the loop.
            foreach(GameObject go in WorldManagerScript.instance.Trash)
            {
                AllData.worldThings.Add(new WorldThingsSave(go.transform.position, go.transform.rotation));
            }
        }
        catch
        {

        }
    }

    private void WorldThingsLoader()
    {
        try
        {
            int _index = 0;
            // No trash is created: the objects already in WorldManagerScript.Trash are moved,
            // pairing object i with saved entry i. With 5 objects and 3 entries, objects 0 to 2
            // move, while objects 3 and 4 hit an index error that is caught and stay where they
            // are. Extra saved entries are ignored.
            for(int i = 0; i < WorldManagerScript.instance.Trash.Count; i++)
            {
                try
                {
                    WorldManagerScript.instance.Trash[i].transform.position = AllData.worldThings[_index].Pos;
                    WorldManagerScript.instance.Trash[i].transform.rotation = AllData.worldThings[_index].Rot;                    
                }
                catch
                {

                }
                _index++;
            }
        }
        catch
        {

        }
    }


    /// <summary>
    /// Empties the list sections and nulls the single-record sections of AllData before a save.
    /// playerInfoSave, bankSave and insideCustomizationSave are not reset here; their savers
    /// replace them, so a saver that throws first leaves the earlier value in place.
    /// </summary>
    private void FreeAllArrays()
    {
        AllData.storeShelves.Clear();
        AllData.cardboardSaves.Clear();
        AllData.storageShelves.Clear();
        AllData.computerSave = null;
        AllData.candyStoreSave = null;
        AllData.priceAndLicensSave = null;
        AllData.vendingMachineSave.Clear();
        AllData.outDoorCustomizationSave = null;
        AllData.cashierEmployee = null;
        AllData.restockerEmployee.Clear();
        AllData.storageManagerEmployee.Clear();
        AllData.handTruckSave = null;
        AllData.worldThings.Clear();
    }

    /// <summary>
    /// Static, so one DataClass is shared by every SaveLoadSystem instance and outlives scene
    /// loads; Load replaces it and Save refills it in place.
    /// </summary>
    private static DataClass AllData = new DataClass();
}
