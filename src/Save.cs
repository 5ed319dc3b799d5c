/*
 * Plain serializable records that together form one save of the game state. DataClass gathers one
 * object or list per subsystem, and each smaller class holds public fields filled by its
 * constructor. Vector3 and Quaternion fields store placements, and lists hold one entry per shelf,
 * slot, box, machine or employee. DataClass's field initializers supply a new game's values, so a
 * freshly built DataClass has no null members.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

[Serializable]
public class DataClass
{
    public List<StoreShelfSave> storeShelves = new List<StoreShelfSave>();
    public List<CardboardSave> cardboardSaves = new List<CardboardSave>();
    /// <summary>
    /// No computer placed yet: an empty id at the world origin with no rotation.
    /// </summary>
    public ComputerSave computerSave = new ComputerSave("",Vector3.zero,Quaternion.identity);
    /// <summary>
    /// In CandyStoreSave's parameter order this is -1 for every level (space, decoration, teddy,
    /// storage, small ads, big ads) and 0 for both ad timers.
    /// </summary>
    public CandyStoreSave candyStoreSave = new CandyStoreSave(-1,-1,-1,-1,-1,0,-1,0);
    public List<StorageShelfSave> storageShelves = new List<StorageShelfSave>();
    /// <summary>
    /// A new game starts with 200 money, level 1 and 0 xp.
    /// </summary>
    public PlayerInfoSave playerInfoSave = new PlayerInfoSave(200,1,0);
    public PriceAndLicensSave priceAndLicensSave = new PriceAndLicensSave();
    /// <summary>
    /// No cash bag, with every amount and the timer at 0.
    /// </summary>
    public BankSave bankSave = new BankSave(false,0f,0f,0f,0f,0f);
    public List<VendingMachineSave> vendingMachineSave = new List<VendingMachineSave>();
    /// <summary>
    /// A single cashier record, while restockers and storage managers each get a list with an entry
    /// per hire.
    /// </summary>
    public EmployeeSave cashierEmployee = new EmployeeSave("",false,0);
    public List<EmployeeSave> restockerEmployee = new List<EmployeeSave>();
    public List<EmployeeSave> storageManagerEmployee = new List<EmployeeSave>();
    /// <summary>
    /// Empty colours and store name, with a font size of 0.
    /// </summary>
    public OutDoorCustomizationSave outDoorCustomizationSave = new OutDoorCustomizationSave("","","", 0, "");
    /// <summary>
    /// Floor material index 0 and an empty wall colour.
    /// </summary>
    public InsideCustomizationSave insideCustomizationSave = new InsideCustomizationSave(0,"");
    public HandTruckSave handTruckSave = new HandTruckSave();
    public List<WorldThingsSave> worldThings = new List<WorldThingsSave>();




 

}
/// <summary>
/// One placed store shelf. slots is not a constructor argument and starts empty, so slot records
/// are added after construction.
/// </summary>
[Serializable]
public class StoreShelfSave
{
    public string shelfID;
    public bool isBuilded;
    public Vector3 shelfPos;
    public Quaternion shelfRot;
    public List<StoreShelfSlotSave> slots = new List<StoreShelfSlotSave>();
    public StoreShelfSave(string shelfID, bool isBuilded,Vector3 shelfPos, Quaternion shelfRot)
    {
        this.shelfID = shelfID;
        this.isBuilded = isBuilded;
        this.shelfPos = shelfPos;
        this.shelfRot = shelfRot;
    }
}
/// <summary>
/// Contents of one store shelf slot: the current item id, how many items, and the last item id.
/// </summary>
[Serializable]
public class StoreShelfSlotSave
{
    public string itemID;
    public int itemCount;
    public string lastItemId;
    public StoreShelfSlotSave(string itemID, int itemCount,string lastItemId)
    {
        this.itemID = itemID;
        this.itemCount = itemCount;
        this.lastItemId = lastItemId;
    }
}
/// <summary>
/// A loose cardboard box with its item id, count, open state and pose.
/// </summary>
[Serializable]
public class CardboardSave
{
    public string cardboardID;
    public string itemsID;
    public int itemCount;
    public bool isOpen;
    public Vector3 cardboardPos;
    public Quaternion cardboardRot;
    public CardboardSave(string cardboardID, string itemsID, int itemCount,bool isOpen, Vector3 cardboardPos, Quaternion cardboardRot)
    {
        this.cardboardID = cardboardID;
        this.itemsID = itemsID;
        this.itemCount = itemCount;
        this.isOpen = isOpen;
        this.cardboardPos = cardboardPos;
        this.cardboardRot = cardboardRot;
    }
}
[Serializable]
public class ComputerSave
{
    public string computerID;
    public Vector3 computerPos;
    public Quaternion computerRot;
    public ComputerSave(string computerID, Vector3 computerPos, Quaternion computerRot)
    {
        this.computerID = computerID;
        this.computerPos = computerPos;
        this.computerRot = computerRot;
    }
}
/// <summary>
/// The -1 and 0 initializers are overwritten by the constructor, which is the class's only
/// constructor.
/// </summary>
[Serializable]
public class CandyStoreSave
{
    public int spaceLevel = -1;
    public int decorationLevel = -1;
    public int teddyLevel = -1;
    public int storageLevel = -1;
    public int smallAdsLevel = -1;
    public float smallAdsLevelTime = 0; 
    public int bigAdsLevel = -1;
    public float bigAdsLevelTime = 0; 
    public CandyStoreSave(int spaceLevel, int decorationLevel, int teddyLevel, int storageLevel, int smallAdsLevel,float smallAdsLevelTime, int bigAdsLevel,float bigAdsLevelTime)
    {
        this.spaceLevel = spaceLevel;
        this.decorationLevel = decorationLevel;
        this.teddyLevel = teddyLevel;
        this.storageLevel = storageLevel;
        this.smallAdsLevel = smallAdsLevel;
        this.smallAdsLevelTime = smallAdsLevelTime;
        this.bigAdsLevel = bigAdsLevel;
        this.bigAdsLevelTime = bigAdsLevelTime;
    }
}
/// <summary>
/// The -1 initializers are likewise replaced by the constructor's mny, lvl and xp arguments.
/// </summary>
[Serializable]
public class PlayerInfoSave
{
    public float mny = -1;
    public int lvl = -1;
    public int xp = -1;
    public PlayerInfoSave(float mny, int lvl, int xp)
    {
        this.mny = mny;
        this.lvl = lvl;
        this.xp = xp;
    }
}
/// <summary>
/// One placed storage shelf, built the same way as StoreShelfSave but with StorageSlotSave records
/// added to slots afterwards.
/// </summary>
[Serializable]
public class StorageShelfSave
{
    public string shelfID;
    public bool isBuilded;
    public Vector3 shelfPos;
    public Quaternion shelfRot;
    public List<StorageSlotSave> slots = new List<StorageSlotSave>();
    public StorageShelfSave(string shelfID, bool isBuilded,Vector3 shelfPos, Quaternion shelfRot)
    {
        this.shelfID = shelfID;
        this.isBuilded = isBuilded;
        this.shelfPos = shelfPos;
        this.shelfRot = shelfRot;
    }
}
/// <summary>
/// One boxed slot: box id, item id and count, open flag and last item id. HandTruckSave reuses it
/// for the truck's slots.
/// </summary>
[Serializable]
public class StorageSlotSave
{
    public string cardboardID;
    public string itemID;
    public int countInBox;
    public bool isOpen;
    public string lastItemID;
    public StorageSlotSave(string cardboardID,string itemID,int countInBox,bool isOpen,string lastItemID)
    {
        this.cardboardID = cardboardID;
        this.itemID = itemID;
        this.countInBox = countInBox;
        this.isOpen = isOpen;
        this.lastItemID = lastItemID;
    }
}
/// <summary>
/// Has no constructor, so both lists start empty.
/// </summary>
[Serializable]
public class PriceAndLicensSave
{
    public List<ItemPriceSave> itemPriceSaves = new List<ItemPriceSave>();
    public List<string> licenses = new List<string>();
}
/// <summary>
/// The price for one item, keyed by its name.
/// </summary>
[Serializable]
public class ItemPriceSave
{
    public string name;
    public float price;
    public ItemPriceSave(string name, float price)
    {
        this.name = name;
        this.price = price;
    }
}
/// <summary>
/// Bank state: whether a cash bag is held, its amount, the remaining amount, the daily refund, the
/// minimum amount for a refund and a timer.
/// </summary>
[Serializable]
public class BankSave
{
    public bool isHaveBag;
    public float currentCashBag;
    public float remainingAmount;
    public float refundEachDay;
    public float minAmountForRef;
    public float time;
    public BankSave(bool isHaveBag, float currentCashBag, float remainingAmount, float refundEachDay, float minAmountForRef, float time)
    {
        this.isHaveBag = isHaveBag;
        this.currentCashBag = currentCashBag;
        this.remainingAmount = remainingAmount;
        this.refundEachDay = refundEachDay;
        this.minAmountForRef = minAmountForRef;
        this.time = time;
    }
    
}
/// <summary>
/// One vending machine: its build state, the money inside (mnyIn), its item count and its pose.
/// </summary>
[Serializable]
public class VendingMachineSave
{
    public string id;
    public bool isBuilded;
    public float mnyIn;
    public int currentItemCount;
    public Vector3 venPos;
    public Quaternion venRot;

    public VendingMachineSave(string id, bool isBuilded, float mnyIn, int currentItemCount, Vector3 venPos,
        Quaternion venRot)
    {
        this.id = id;
        this.isBuilded = isBuilded;
        this.mnyIn = mnyIn;
        this.currentItemCount = currentItemCount;
        this.venPos = venPos;
        this.venRot = venRot;
    }
}
/// <summary>
/// The type, onOff flag and time for one employee record.
/// </summary>
[Serializable]
public class EmployeeSave
{
    public string type;
    public bool onOff;
    public float time;

    public EmployeeSave(string type, bool onOff, float time)
    {
        this.type = type;
        this.onOff = onOff;
        this.time = time;
    }
    
}
[Serializable]
public class OutDoorCustomizationSave
{
    public string primeColor;
    public string secondaryColor;
    public string storeName;
    public float storeNameFontSize;
    public string storeNameColor;

    public OutDoorCustomizationSave(string primeColor, string secondaryColor, string storeName,float storeNameFontSize, string storeNameColor)
    {
        this.primeColor = primeColor;
        this.secondaryColor = secondaryColor;
        this.storeName = storeName;
        this.storeNameFontSize = storeNameFontSize;
        this.storeNameColor = storeNameColor;
    }
}

/// <summary>
/// Holds one StorageSlotSave per hand truck slot; the list starts empty.
/// </summary>
[Serializable]
public class HandTruckSave
{
    public List<StorageSlotSave> slots = new List<StorageSlotSave>();
}

/// <summary>
/// Carries only a pose, with no id or type.
/// </summary>
[Serializable]
public class WorldThingsSave
{
    public Vector3 Pos;
    public Quaternion Rot;

    public WorldThingsSave(Vector3 pos,Quaternion rot)
    {
        Pos = pos;
        Rot = rot;
    }
}
[Serializable]
public class InsideCustomizationSave
{
    
    public int indexOfMaterialFloor;
    public string wallsColor;

    public InsideCustomizationSave(int indexOfMaterialFloor, string wallsColor)
    {
        this.indexOfMaterialFloor = indexOfMaterialFloor;
        this.wallsColor = wallsColor;
    }
}
