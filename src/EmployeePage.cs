/*
 * Hires and fires three kinds of staff and keeps each hire button and fire button in opposite
 * states. There is a single cashier, a scene object that is switched on and off, and Update
 * charges its recurring wage. Restockers and storage managers fill indexed slots: each is spawned
 * from a prefab at an EmployeeManagerScript position and registered there. The _SAVE methods
 * rebuild the same state from stored values without charging money. Any slot index must be valid
 * in both button lists and in the manager's position and current-instance arrays.
 */
using System.Collections.Generic;
using UnityEngine;

public class EmployeePage : MonoBehaviour
{
    /// <summary>
    /// The first instance becomes the shared one, and later copies destroy their GameObject.
    /// </summary>
    public static EmployeePage Instance;
    [Header("Employee Objects")]
    public GameObject CashierEmployeeObject;
    public GameObject ReStockerEmployeeObjectPrefab;
    public GameObject StorageManagerEmployeeObjectPrefab;
    
    [Header("Cashier Buttons")]
    public GameObject CashierEmploymentBtn;
    public GameObject CashierFiringBtn;
    
    [Header("ReStocker Buttons")]
    public List<GameObject> ReStockerEmploymentBtn;
    public List<GameObject> ReStockerFiringBtn;
    
    [Header("Storage Manager Buttons")]
    public List<GameObject> StorageManagerEmploymentBtn;
    public List<GameObject> StorageManagerFiringBtn;
    
    [Space(20)]
    [Header("Other Setting for save")]
    public bool cashierOnOff;
    /// <summary>
    /// Counts minutes of scaled game time the cashier has worked since the last wage was charged.
    /// </summary>
    public float cashierTimeForCost;

    /// <summary>
    /// Methods look these up by literal key, so renaming a key makes the indexer throw. The cashier
    /// amount is charged both on hiring and for each wage period.
    /// </summary>
    public Dictionary<string, float> EmployeeCosts = new Dictionary<string, float>()
    {
        {"Cashier" , 100},
        {"ReStocker" , 150},
        {"StorageManager" , 100}
    };
    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private void Update()
    {
        if (cashierOnOff)
        {
            // Adding deltaTime/60 each frame sums to minutes. The check below therefore fires just
            // after 24 minutes, about 1440 s of scaled time.
            cashierTimeForCost += Time.deltaTime / 60f;
            if (cashierTimeForCost > 24)
            {
                // If the payment or the toast throws, the error is logged and the counter is reset
                // anyway, so the charge is not retried every frame.
                try
                {
                    if (MoneyManager.instance.SubMoney(EmployeeCosts["Cashier"], true))
                    {
                        ToastManager.instance.RunToast("The daily amount has been paid to the cashier");
                        cashierTimeForCost = 0;
                    }
                    else
                    {
                        // A failed payment dismisses the cashier exactly as FiringCashier does,
                        // and also resets the counter and shows a toast.
                        cashierOnOff = false;
                        CashierEmploymentBtn.SetActive(true);
                        CashierFiringBtn.SetActive(false);
                        CashierEmployeeObject.SetActive(false);
                        cashierTimeForCost = 0;
                        ToastManager.instance.RunToast("The cashier has been dismissed due to the lack of the daily amount");
                    }
                }
                catch (System.Exception e)
                {
                    Debug.LogError(e);
                    cashierTimeForCost = 0;
                }
            }
        }
        
    }

    public void SetCashierSettings_SAVE(bool cashierOnOff, float time)
    {
        this.cashierOnOff = cashierOnOff;
        cashierTimeForCost = time;
        // Only the hired state is applied here. A false value leaves the buttons and the cashier
        // object as the scene set them.
        if(cashierOnOff){
            CashierEmployeeObject.SetActive(true);
            CashierEmploymentBtn.SetActive(false);
            CashierFiringBtn.SetActive(true);
        }
    }
    
    public void EmploymentCashier()
    {
        // The first period is paid on hiring. cashierTimeForCost is not reset here, and firing
        // does not reset it either, so a rehired cashier resumes from the minutes counted before.
        if (MoneyManager.instance.SubMoney(EmployeeCosts["Cashier"], true))
        {
            CashierEmploymentBtn.SetActive(false);
            CashierFiringBtn.SetActive(true);
            CashierEmployeeObject.SetActive(true);
            cashierOnOff = true;
        }
    }
    public void FiringCashier()
    {
        CashierEmploymentBtn.SetActive(true);
        CashierFiringBtn.SetActive(false);
        CashierEmployeeObject.SetActive(false);
        cashierOnOff = false;
    }
    
    // RE STOCKER //
    public void SetReStockerSettings_SAVE(bool restockerOnOff, float time, int index)
    {
        // The restored timer is passed to the new RestockerScript. Its relaxPoint and index are
        // set the same way as when hiring.
        if (restockerOnOff)
        {
            ReStockerEmploymentBtn[index].SetActive(false);
            ReStockerFiringBtn[index].SetActive(true);
            GameObject obj = Instantiate(ReStockerEmployeeObjectPrefab, EmployeeManagerScript.instance.RestockerPos[index].position, EmployeeManagerScript.instance.RestockerPos[index].rotation);
            obj.GetComponent<RestockerScript>().currentTime = time;
            obj.GetComponent<RestockerScript>().relaxPoint = EmployeeManagerScript.instance.RestockerPos[index];
            obj.GetComponent<RestockerScript>().index = index;
            EmployeeManagerScript.instance.AddReStocker(obj, index);
        }
        else
        {
            ReStockerEmploymentBtn[index].SetActive(true);
            ReStockerFiringBtn[index].SetActive(false);
        }
    }
    public void EmploymentReStocker(int index)
    {
        // An occupied slot is rejected before any money is charged.
        if (EmployeeManagerScript.instance.currentRestockersInMap[index] != null)
        {
            return;
        }
        if (MoneyManager.instance.SubMoney(EmployeeCosts["ReStocker"], true))
        {
            ReStockerEmploymentBtn[index].SetActive(false);
            ReStockerFiringBtn[index].SetActive(true);
            GameObject obj = Instantiate(ReStockerEmployeeObjectPrefab, EmployeeManagerScript.instance.RestockerPos[index].position, EmployeeManagerScript.instance.RestockerPos[index].rotation);
            obj.GetComponent<RestockerScript>().relaxPoint = EmployeeManagerScript.instance.RestockerPos[index];
            obj.GetComponent<RestockerScript>().index = index;
            EmployeeManagerScript.instance.AddReStocker(obj, index);
        }
    }
    public void FiringReStocker(int index)
    {
        ReStockerEmploymentBtn[index].SetActive(true);
        ReStockerFiringBtn[index].SetActive(false);
        GameObject obj = EmployeeManagerScript.instance.currentRestockersInMap[index];
        // Any exception from dropping the box is swallowed, including the one thrown when the slot
        // holds no object, so the buttons are still reset and RemoveReStocker still runs. No money
        // is refunded.
        try
        {
            obj.GetComponent<RestockerScript>().ThrowBoxFromHand();
        }
        catch { }
        EmployeeManagerScript.instance.RemoveReStocker(obj);
    }


    // STORAGE MANAGER //
    public void SetStorageManagerSettings_SAVE(bool storageManagerOnOff, float time, int index)
    {
        // Mirrors the restocker path, using the storage manager prefab, positions and
        // registration.
        if (storageManagerOnOff)
        {
            StorageManagerEmploymentBtn[index].SetActive(false);
            StorageManagerFiringBtn[index].SetActive(true);
            GameObject obj = Instantiate(StorageManagerEmployeeObjectPrefab, EmployeeManagerScript.instance.StorageManagerPos[index].position, EmployeeManagerScript.instance.StorageManagerPos[index].rotation);
            obj.GetComponent<StorageManagerScript>().currentTime = time;
            obj.GetComponent<StorageManagerScript>().relaxPoint = EmployeeManagerScript.instance.StorageManagerPos[index];
            obj.GetComponent<StorageManagerScript>().index = index;
            EmployeeManagerScript.instance.AddStorageManager(obj, index);
        }
        else
        {
            StorageManagerEmploymentBtn[index].SetActive(true);
            StorageManagerFiringBtn[index].SetActive(false);
        }
    }
    public void EmploymentStorageManager(int index)
    {
        // An occupied slot returns early, so no charge is made and no second instance is spawned.
        if (EmployeeManagerScript.instance.currentStorageManagerInMap[index] != null)
        {
            return;
        }
        if (MoneyManager.instance.SubMoney(EmployeeCosts["StorageManager"], true))
        {
            StorageManagerEmploymentBtn[index].SetActive(false);
            StorageManagerFiringBtn[index].SetActive(true);
            GameObject obj = Instantiate(StorageManagerEmployeeObjectPrefab, EmployeeManagerScript.instance.StorageManagerPos[index].position, EmployeeManagerScript.instance.StorageManagerPos[index].rotation);
            obj.GetComponent<StorageManagerScript>().relaxPoint = EmployeeManagerScript.instance.StorageManagerPos[index];
            obj.GetComponent<StorageManagerScript>().index = index;
            EmployeeManagerScript.instance.AddStorageManager(obj, index);
        }
    }
    public void FiringStorageManager(int index)
    {
        StorageManagerEmploymentBtn[index].SetActive(true);
        StorageManagerFiringBtn[index].SetActive(false);
        GameObject obj = EmployeeManagerScript.instance.currentStorageManagerInMap[index];
        // As with restockers, failures while dropping the box are ignored, so the removal call
        // still happens.
        try
        {
            obj.GetComponent<StorageManagerScript>().ThrowBoxFromHand();
        }
        catch { }
        EmployeeManagerScript.instance.RemoveStorageManager(obj);
    }
}
