/*
 * Drives a hired storage worker that carries item boxes from the ground to empty, labelled storage
 * shelf slots. The GG coroutine picks such a slot and reads the item ID on its banner, then
 * chooses an owned box with that ID. It walks to the box with GoToThis and carries it to the
 * shelf's shelfPoint. There it places the box, falls back to another empty slot with the same ID,
 * or drops it. Alongside this, Update charges the daily wage and dismisses the worker when payment
 * fails, pins the carried box to forHandsVib and opens nearby storage doors. theObjectInHands is
 * read by other workers so two never chase one box.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class StorageManagerScript : MonoBehaviour
{

    /// <summary>
    /// Carried box or null; public because IsThisBoxWithPlayerOrEmployees on every storage manager
    /// reads it.
    /// </summary>
    public GameObject theObjectInHands;
    public Transform handTransform;

    [Header("Relax Point")]
    public Transform relaxPoint;
    public Transform forHandsVib;

    NavMeshAgent navMeshAgent;
    Animator animator;

    /// <summary>
    /// This worker's position in EmployeePage's storage manager button lists, used on dismissal.
    /// </summary>
    public int index;
    /// <summary>
    /// Minutes of scaled time since the last wage payment; payment is due above 24, about 1440
    /// seconds.
    /// </summary>
    public float currentTime;
    /// <summary>
    /// Trips since the last rest; at 20 the loop sends the worker to relaxPoint instead.
    /// </summary>
    int countForRelax = 0;

    /// <summary>
    /// Resume positions for the slot and box searches, kept between calls so each search continues
    /// past entries already checked.
    /// </summary>
    int slotIndexForSearch = 0;
    int cardboardIndex = 0;
    Coroutine workLoop;
    private void Start()
    {
        navMeshAgent = GetComponent<NavMeshAgent>();
        animator = GetComponent<Animator>();
    }

    /// <summary>
    /// The work loop starts on enable and the running one is stopped on disable, since Unity keeps
    /// a disabled component's coroutines running.
    /// </summary>
    private void OnEnable()
    {
        workLoop = StartCoroutine(GG());
    }

    private void OnDisable()
    {
        StopCoroutine(workLoop);
        // The stopped loop never reaches its own animation reset, so the carrying pose is cleared
        // here.
        animator.SetBool("HoldBox",false);
    }

    void Update()
    {
        try
        {
            currentTime += Time.deltaTime / 60;

            if (currentTime > 24)
            {
                try
                {
                    // Success resets the timer. Failure swaps the buttons for index back to hire,
                    // drops any box and destroys the worker, and an exception while paying also
                    // destroys it.
                    if (MoneyManager.instance.SubMoney(EmployeePage.Instance.EmployeeCosts["StorageManager"]))
                    {
                        ToastManager.instance.RunToast("The daily amount has been paid to the storage manager");
                        currentTime = 0;
                    }
                    else
                    {
                        try
                        {
                            EmployeePage.Instance.StorageManagerEmploymentBtn[index].SetActive(true);
                            EmployeePage.Instance.StorageManagerFiringBtn[index].SetActive(false);
                            ThrowBoxFromHand();
                        }
                        catch { }


                        ToastManager.instance.RunToast("The storage manager has been dismissed due to the lack of the daily amount");
                        Destroy(gameObject);
                    }
                }
                catch (System.Exception e)
                {
                    Debug.LogError(e);
                    Destroy(gameObject);
                }

            }
        }
        catch { }

        try
        {
            if(theObjectInHands!=null)
            {
                // Overrides each frame the handTransform pose that PutItemInHands gave the box
                // while it stays parented to the hand.
                theObjectInHands.transform.position = forHandsVib.position;
            }
        }
        catch { }

        // Opens either storage door when the worker is within 2 units; the empty catch covers a
        // missing door or DoorScript.
        if (CandyStoreManager.instance.GetCurrentStorageLevel() >= 0)
        {
            try
            {
                if (Vector3.Distance(CandyStoreManager.instance.storageDoors[0].transform.position, transform.position) < 2)
                {
                    CandyStoreManager.instance.storageDoors[0].GetComponent<DoorScript>().Open();
                }

                if (Vector3.Distance(CandyStoreManager.instance.storageDoors[1].transform.position, transform.position) < 2)
                {
                    CandyStoreManager.instance.storageDoors[1].GetComponent<DoorScript>().Open();
                }
            }
            catch { }
        }
    }

    IEnumerator GG()
    {
        // Integer Random.Range excludes the upper bound, so the first wait is 10 to 19 seconds.
        // OnEnable runs before Start, and this wait keeps navMeshAgent and animator from being
        // used before Start assigns them.
        int rnd = Random.Range(10,20);
        yield return new WaitForSeconds(rnd);

        while (true)
        {
            var slot = GetStorageShelfSlot();

            // No labelled empty slot, or 20 trips, sends the worker to rest, which resets the trip
            // count.
            if (slot != null && countForRelax<20)
            {
                countForRelax++;

                // The banner's item ID is matched against each box's saved item ID in the box
                // search.
                string str="";
                try 
                {
                    str = slot.GetComponent<StorageShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().itemNameId;
                }
                catch { }
                Debug.Log("str:"+str);
                var box = ChooseBoxFromGroundToCollectIt(str);

                // Keeps walking while the box exists, nobody holds it and GoToThis reports
                // progress; false leaves the worker's own position unsnapped on arrival.
                while (box != null && (!IsThisBoxWithPlayerOrEmployees(box) && GoToThis(box.transform, false) == true))
                {
                    yield return null;
                }

                // The player or another worker took the box meanwhile, so the walk is cancelled.
                if (IsThisBoxWithPlayerOrEmployees(box))
                {
                    navMeshAgent.ResetPath();
                }

                // The box is taken only when the worker reached it, not when the path failed.
                if (box != null && !IsThisBoxWithPlayerOrEmployees(box) &&
                    Vector3.Distance(transform.position, new Vector3(box.transform.position.x, transform.position.y, box.transform.position.z)) < 0.3f)
                {
                    PutItemInHands(box);
                }

                if (theObjectInHands != null)
                {
                    // Walks to the shelfPoint of the StorageShelfScript two levels above the slot
                    // until arrival or an unreachable path.
                    while (slot != null && GoToThis(slot.transform.parent.parent.GetComponent<StorageShelfScript>().shelfPoint.transform) == true)
                    {
                        yield return null;
                    }

                    if (slot != null)
                    {
                        // If the target slot filled up meanwhile, the worker looks for another
                        // empty slot labelled with the same item ID; with none, the box is dropped
                        // on the floor.
                        if (!slot.GetComponent<StorageShelfSlot>().IsSlotEmpty())
                        {
                            // box is the one in hand here, so its saved ID selects a same-ID empty
                            // slot.
                            slot = GetStorageShelfSlot(box.GetComponent<CardboardScript>().GetCurrentItemID_SAVE(), true);
                            while (slot != null && GoToThis(slot.transform.parent.parent.GetComponent<StorageShelfScript>().shelfPoint.transform) == true)
                            {
                                yield return null;
                            }

                            if (slot != null)
                            {
                                if(slot.GetComponent<StorageShelfSlot>().IsSlotEmpty())
                                {
                                    try
                                    {
                                        if(theObjectInHands.GetComponent<CardboardScript>().isOpen)
                                        {
                                            theObjectInHands.GetComponent<CardboardScript>().OpenCloseBox();
                                        }
                                    }
                                    catch { }
                                    // The box is closed if open and detached before the slot takes
                                    // it. Removing it from CardboardOwned keeps later box searches
                                    // from choosing a shelved box.
                                    var mama = theObjectInHands;
                                    theObjectInHands = null;
                                    mama.transform.parent = null;
                                    slot.GetComponent<StorageShelfSlot>().PutCardboardInThisSlot_AI(mama);
                                    CustomerAiManager.instance.CardboardOwned.Remove(slot.GetComponent<StorageShelfSlot>().cardboardInSlot);
                                }
                            }

                            ThrowBoxFromHand();
                        }
                        else
                        {

                            try
                            {
                                if (theObjectInHands.GetComponent<CardboardScript>().isOpen)
                                {
                                    theObjectInHands.GetComponent<CardboardScript>().OpenCloseBox();
                                }
                            }
                            catch { }
                            var mama = theObjectInHands;
                            theObjectInHands = null;
                            mama.transform.parent = null;
                            slot.GetComponent<StorageShelfSlot>().PutCardboardInThisSlot_AI(mama);
                            CustomerAiManager.instance.CardboardOwned.Remove(slot.GetComponent<StorageShelfSlot>().cardboardInSlot);
                        }
                        animator.SetBool("HoldBox",false);
                    }                                  
                }
            }
            else
            {
                countForRelax = 0;
                // Walks to the rest point, then waits 2 seconds before searching again.
                while (GoToThis(relaxPoint) == true)
                {
                    yield return null;
                }

                yield return new WaitForSeconds(2);
            }

            // Every pass ends with empty hands: a box still carried, for example when no slot was
            // found, is dropped here.
            animator.SetBool("HoldBox", false);
            ThrowBoxFromHand();
            yield return null;
        }
    }

    /// <summary>
    /// Collects slots on owned storage shelves whose banner sprite is set and not named "EmptyImg".
    /// It scans from slotIndexForSearch and returns the first empty one, also needing a matching
    /// banner ID when withId is set. Any exception returns null.
    /// </summary>
    GameObject GetStorageShelfSlot(string id = "", bool withId = false)
    {
        try
        {
            List<GameObject> wow = new List<GameObject>();

            foreach (GameObject item in CustomerAiManager.instance.StorageShelvesOwned)
            {
                foreach (GameObject slot in item.GetComponent<StorageShelfScript>().Slots)
                {
                    try
                    {
                        if (slot.GetComponent<StorageShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite != null)
                        {
                            if (slot.GetComponent<StorageShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite.name != "EmptyImg")
                            {
                                wow.Add(slot);
                            }
                        }
                    }
                    catch { }
                }
            }

            // The index wraps to 0 once it reaches the list size, and only a pass starting at 0
            // shuffles. With 4 slots and an empty one found at i=1, the index becomes 2 and the
            // next call starts there.
            if (slotIndexForSearch >= wow.Count)
            {
                slotIndexForSearch = 0;
            }

            if (slotIndexForSearch == 0)
            {
                RandomizeList(wow);
            }

            for (int i = slotIndexForSearch; i < wow.Count; i++)
            {
                slotIndexForSearch++;
                if (wow[i].GetComponent<StorageShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite != null)
                {
                    if (withId)
                    {
                        if (wow[i].GetComponent<StorageShelfSlot>().IsSlotEmpty() && 
                            wow[i].GetComponent<StorageShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().itemNameId == id)
                        {
                            return wow[i];
                        }
                    }
                    else
                    {
                        if (wow[i].GetComponent<StorageShelfSlot>().IsSlotEmpty())
                        {
                            return wow[i];
                        }
                    }
                }
            }
        }
        catch { }
        return null;   
    }

    /// <summary>
    /// Same resume-and-wrap scan over a copy of CardboardOwned, returning the first box whose saved
    /// item ID equals id, or null.
    /// </summary>
    GameObject ChooseBoxFromGroundToCollectIt(string id)
    {
        List<GameObject> wow = new List<GameObject>();

        foreach (GameObject item in CustomerAiManager.instance.CardboardOwned)
        {
            wow.Add(item);
        }

        if (cardboardIndex >= CustomerAiManager.instance.CardboardOwned.Count)
        {
            cardboardIndex = 0;
        }

        if (cardboardIndex == 0)
        {
            RandomizeList(wow);
        }

        for (int i = cardboardIndex; i < wow.Count; i++)
        {
            cardboardIndex++;
            if (wow[i].GetComponent<CardboardScript>().GetCurrentItemID_SAVE() == id)
            {
                return wow[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Checks the player, every restocker and every storage manager, this one included, so once
    /// this worker holds the box it counts as held too.
    /// </summary>
    bool IsThisBoxWithPlayerOrEmployees(GameObject box)
    {
        if (PlayerBody.instance.theObjectInHands == box)
        {
            return true;
        }

        foreach (var a in EmployeeManagerScript.instance.currentRestockersInMap)
        {
            if (a != null)
            {
                if (a.GetComponent<RestockerScript>().theObjectInHands == box)
                {
                    return true;
                }
            }
        }

        foreach (var a in EmployeeManagerScript.instance.currentStorageManagerInMap)
        {
            if (a != null)
            {
                if (a.GetComponent<StorageManagerScript>().theObjectInHands == box)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Parents the box to the hand, disables its collider and gravity and makes it kinematic so it
    /// follows without physics. The box stays in CardboardOwned while carried.
    /// </summary>
    void PutItemInHands(GameObject item)
    {
        theObjectInHands = item;
        item.transform.parent = handTransform;
        item.transform.position = handTransform.position;
        item.transform.rotation = handTransform.rotation;

        animator.SetBool("HoldBox", true);

        try
        {
            item.GetComponent<Collider>().enabled = false;
            item.GetComponent<Rigidbody>().useGravity = false;
            item.GetComponent<Rigidbody>().isKinematic = true;
        }
        catch { }
    }

    /// <summary>
    /// Returns true while still on the way. Returns false when the path is incomplete or the worker
    /// is within 0.3 units horizontally; on arrival it also takes the point's rotation and, if
    /// equalPos, its position, then offsets its facing. An exception resets the path and returns
    /// true.
    /// </summary>
    bool GoToThis(Transform point, bool equalPos=true)
    {
        try
        {
            // The destination uses the worker's own height, while the completeness check uses the
            // point's actual position.
            navMeshAgent.SetDestination(new Vector3(point.position.x, transform.position.y, point.position.z));

            NavMeshPath path = new NavMeshPath();
            navMeshAgent.CalculatePath(point.position, path);

            if (path.status != NavMeshPathStatus.PathComplete)
            {
                animator.SetBool("Walk", false);
                return false;
            }

            if (Vector3.Distance(transform.position, new Vector3(point.position.x, transform.position.y, point.position.z)) < 0.3f)
            {
                if (equalPos)
                {
                    transform.position = point.position;
                }
                transform.rotation = point.rotation;
                transform.forward -= new Vector3(1.3f, 0, 1.3f);
                animator.SetBool("Walk", false);
                return false;
            }
            animator.SetBool("Walk", true);
            return true;
        }
        catch 
        {
            animator.SetBool("Walk", false);
            navMeshAgent.ResetPath();
            return true;
        }
    }

    /// <summary>
    /// Restores collider and physics so the box falls where it is; does nothing with empty hands.
    /// </summary>
    public void ThrowBoxFromHand()
    {
        if(theObjectInHands==null)
        {
            return;
        }
        var mama = theObjectInHands;
        theObjectInHands = null;
        mama.GetComponent<Collider>().enabled = true;
        mama.GetComponent<Collider>().isTrigger = false;
        mama.GetComponent<Rigidbody>().isKinematic = false;
        mama.GetComponent<Rigidbody>().useGravity = true;
        mama.transform.parent = null;
    }

    /// <summary>
    /// Swaps each index with a random index anywhere in the list, in place.
    /// </summary>
    void RandomizeList(List<GameObject> wow)
    {
        for (int i = 0; i < wow.Count; i++)
        {
            int rnd = Random.Range(0, wow.Count);
            var temp = wow[i];
            wow[i] = wow[rnd];
            wow[rnd] = temp;
        }
    }
}
