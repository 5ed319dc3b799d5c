/*
 * Drives a hired restocker: a coroutine started on enable loops forever, picking a store shelf
 * slot with an assigned product and room, fetching a matching box from a built storage shelf and
 * walking it over with the NavMeshAgent. It moves items into that slot and any other slot for the
 * same item, then bins the empty box or returns a leftover one. After 20 tasks, or when nothing
 * needs filling, it rests at relaxPoint. Update runs alongside, charging the wage, pinning the
 * held box and opening storage doors. slotIndexForSearch is a cursor shared by both slot searches.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Random = UnityEngine.Random;

using UnityEngine.AI;
using UnityEngine;

public class RestockerScript : MonoBehaviour
{
    /// <summary>
    /// The box currently carried, or null; set by PutItemInHands and cleared whenever the box is
    /// handed to a storage slot, the trash or physics.
    /// </summary>
    public GameObject theObjectInHands;
    public Transform handTransform;
    
    [Header("Relax Point")]
    public Transform relaxPoint;
    /// <summary>
    /// Update snaps the held box to this transform's position every frame, after the box has been
    /// parented to handTransform.
    /// </summary>
    public Transform forHandsVib;

    private NavMeshAgent navMeshAgent;
    private Animator animator;

    /// <summary>
    /// Position of this restocker's hire and fire buttons in EmployeePage's ReStocker button
    /// arrays, used when it is dismissed for lack of money.
    /// </summary>
    public int index = 0;
    /// <summary>
    /// Scaled minutes since the wage was last paid; Update adds deltaTime/60 each frame and charges
    /// once it passes 24.
    /// </summary>
    public float currentTime;
    /// <summary>
    /// Tasks started since the last rest; at 20 the next loop pass takes the rest branch, which
    /// resets it to 0.
    /// </summary>
    private int countForRelax;
    /// <summary>
    /// Both slot searches read and advance this cursor, so each call resumes after the slot where
    /// the previous call stopped.
    /// </summary>
    private int slotIndexForSearch;
    /// <summary>
    /// Kept so OnDisable can stop the same coroutine OnEnable started; a re-enable starts a fresh
    /// loop from its initial wait.
    /// </summary>
    private Coroutine workLoop;

    void Start()
    {
        navMeshAgent = GetComponent<NavMeshAgent>();
        animator = GetComponent<Animator>();
    }

    void OnEnable()
    {
        // GG runs synchronously only up to its first wait of 10 to 19 seconds, so navMeshAgent and
        // animator, cached in Start, are set before it uses them.
        workLoop = StartCoroutine(GG());
    }

    void OnDisable()
    {
        StopCoroutine(workLoop);
        // Clears the carrying pose; the box reference itself stays in theObjectInHands.
        animator.SetBool("HoldBox", false);
    }

    void Update()
    {
        try
        {
            // Dividing by 60 counts minutes, so the wage falls due after 24 minutes, that is 1440
            // seconds of scaled time.
            currentTime += Time.deltaTime /60;
            if (currentTime > 24f)
            {
                try
                {
                    // The cost comes from EmployeePage's cost table under the key ReStocker; a
                    // missing key or null singleton throws into the catch below, which also
                    // destroys the restocker.
                    if (MoneyManager.instance.SubMoney( EmployeePage.Instance.EmployeeCosts["ReStocker"],true))
                    {
                        ToastManager.instance.RunToast("The daily amount has been paid to the restocker");
                        // Only a successful payment restarts the 24-minute count.
                        currentTime = 0;
                    }
                    else
                    {
                        try
                        {
                            // Re-shows the hire button, hides the fire button and drops any
                            // carried box before the object is destroyed; failures here are
                            // ignored so the dismissal still happens.
                            EmployeePage.Instance.ReStockerEmploymentBtn[index].SetActive(true);
                            EmployeePage.Instance.ReStockerFiringBtn[index].SetActive(false);
                            ThrowBoxFromHand();
                        }
                        catch
                        {
                            
                        }
                        ToastManager.instance.RunToast("The restocker has been dismissed due to the lack of the daily amount");
                        // Destroying the object also ends the GG coroutine, since coroutines
                        // belong to the MonoBehaviour that started them.
                        Destroy(gameObject);
                    }
                    
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    Destroy(gameObject);
                    
                }
            }
        }
        catch
        {
            
        }

        try
        {
            if (theObjectInHands != null)
            {
                // Keeps the carried box at the forHandsVib point each frame; its rotation stays as
                // set by the hand parent.
                theObjectInHands.transform.position = forHandsVib.position;
            }
           
        }
        catch
        {
            
        }

            // Doors are checked only while the storage level is 0 or above; either of the two
            // storage doors opens whenever the restocker is within 2 units of it, rechecked every
            // frame.
            if (CandyStoreManager.instance.GetCurrentStorageLevel() >= 0  )
            {
                try
                {
                    if (Vector3.Distance(CandyStoreManager.instance.storageDoors[0].transform.position, transform.position) < 2)
                    {
                        CandyStoreManager.instance.storageDoors[0].GetComponent<DoorScript>().Open();
                    }

                    if (Vector3.Distance(CandyStoreManager.instance.storageDoors[1].transform.position,transform.position) < 2)
                    {
                        CandyStoreManager.instance.storageDoors[1].GetComponent<DoorScript>().Open();
                    }
                }
                catch  
                {

                }
            }
        
    }
    /// <summary>
    /// Each walk is a loop of while(GoToThis(...)) yield return null, which re-issues the
    /// destination every frame until GoToThis reports arrival.
    /// </summary>
    private IEnumerator GG()
    {
        // Range with int arguments excludes the upper bound, so the first task starts after 10 to
        // 19 seconds.
        int random = Random.Range(10, 20);
        yield return new WaitForSeconds(random);
        while (true)
        {
            GameObject storeShelfslotTemp = GetSlotToFillIt();
            // A null slot and a count that has reached 20 both fall through to the rest branch.
            if (storeShelfslotTemp != null && countForRelax < 20)
            {
                countForRelax++;
                string id = "";
                try
                {
                    // The product id is the first two dash-separated parts of the banner id, so
                    // 'a-b-c' gives 'a-b'; an id with no dash throws and leaves id empty.
                    id = storeShelfslotTemp.GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().itemNameId.Split("-", StringSplitOptions.None)[0] + "-" + storeShelfslotTemp.GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().itemNameId.Split("-", StringSplitOptions.None)[1];
                }
                catch
                {
                    
                }

                GameObject storageShelfTempSlot = null;
                try
                {

                    // Finds the first non-empty slot on a built storage shelf whose box type
                    // equals id; with null the task ends and nothing is carried.
                    storageShelfTempSlot = GetBoxFromStorage(id);
                }
                catch
                {
                    
                }

                if (storageShelfTempSlot != null)
                {
                    // The storage slot's grandparent carries the StorageShelfScript whose
                    // shelfPoint is where the restocker stands.
                    while (GoToThis(storageShelfTempSlot.transform.parent.parent.GetComponent<StorageShelfScript>()
                               .shelfPoint.transform))
                    {
                        yield return null;
                    }
                
                    // Rechecked on arrival because the slot may have been emptied during the walk;
                    // if so nothing is picked up and the later steps skip on the null hand.
                    if (!storageShelfTempSlot.GetComponent<StorageShelfSlot>().IsSlotEmpty())
                    {
                        PutItemInHands(storageShelfTempSlot.GetComponent<StorageShelfSlot>().cardboardInSlot);
                        // The box is registered in CustomerAiManager's cardboard list and the
                        // slot's reference cleared, so the slot reads as empty while the box is
                        // carried.
                        CustomerAiManager.instance.AddNewCardboardOnArray(storageShelfTempSlot.GetComponent<StorageShelfSlot>().cardboardInSlot);
                        storageShelfTempSlot.GetComponent<StorageShelfSlot>().cardboardInSlot = null;
                        Transform storeShelfPoint = GetPointThatConectedWithThisSlot(storeShelfslotTemp);
                        if (storeShelfPoint == null)
                        {
                            // With no point linked to the slot, the box goes back to its storage
                            // slot and the task ends early; the next pass starts from the top of
                            // the loop.
                            GameObject Item = theObjectInHands;
                            theObjectInHands = null;
                            Item.transform.parent = null;
                            storageShelfTempSlot.GetComponent<StorageShelfSlot>().PutCardboardInThisSlot_AI(Item);
                            CustomerAiManager.instance.CardboardOwned.Remove(Item);
                            animator.SetBool("HoldBox", false);
                            continue;
                        }
                        while (GoToThis(storeShelfPoint))
                        {
                            yield return null;
                        }
                    }

                    if (theObjectInHands != null)
                    {
                        if (theObjectInHands.GetComponent<CardboardScript>() != null)
                        {
                            // Opened only when closed, because OpenCloseBox toggles the lid.
                            if (!theObjectInHands.GetComponent<CardboardScript>().isOpen)
                            {
                                theObjectInHands.GetComponent<CardboardScript>().OpenCloseBox();
                            }
                            // Waits half a second after opening before the first item goes in.
                            yield return new WaitForSeconds(0.5f);
                            // Moves one item every 0.15 seconds until the box is empty, the slot
                            // is full, or the slot's banner id stops matching the box's current
                            // item id.
                            while (!theObjectInHands.GetComponent<CardboardScript>().IsBoxEmpty() &&
                                   !storeShelfslotTemp.GetComponent<ShelfSlot>().IsSlotFull() &&
                                   storeShelfslotTemp.GetComponent<ShelfSlot>().imgBanner
                                       .GetComponent<ImgBannerScript>().itemNameId == theObjectInHands.GetComponent<CardboardScript>().GetCurrentItemID_SAVE())
                            {
                                theObjectInHands.GetComponent<CardboardScript>().PutInTheShelfSlot_ReStocker(storeShelfslotTemp);
                                yield return new WaitForSeconds(0.15f);
                            }
                        }

                        if (!theObjectInHands.GetComponent<CardboardScript>().IsBoxEmpty())
                        {
                            // Rewinds the shared cursor so the search for more slots of the same
                            // item starts at the first slot.
                            slotIndexForSearch = 0;
                        }
                        while (!theObjectInHands.GetComponent<CardboardScript>().IsBoxEmpty())
                        {
                            // Each call continues from the cursor, so slots already filled or
                            // passed are not revisited; null ends the search with items left in
                            // the box.
                            storeShelfslotTemp = GetSlotWithSpicificType(theObjectInHands.GetComponent<CardboardScript>().GetCurrentItemID_SAVE());
                            if (storeShelfslotTemp == null)
                            {
                                break;
                            }
                            Transform storeShelfPoint = GetPointThatConectedWithThisSlot(storeShelfslotTemp);
                            if (storeShelfPoint == null)
                            {
                                break;
                            }
                            while (GoToThis(storeShelfPoint))
                            {
                                yield return null;
                            }
                            if (!theObjectInHands.GetComponent<CardboardScript>().isOpen)
                            {
                                theObjectInHands.GetComponent<CardboardScript>().OpenCloseBox();
                            }
                            yield return new WaitForSeconds(0.5f);
                            while (!theObjectInHands.GetComponent<CardboardScript>().IsBoxEmpty() &&
                                   !storeShelfslotTemp.GetComponent<ShelfSlot>().IsSlotFull() &&
                                   storeShelfslotTemp.GetComponent<ShelfSlot>().imgBanner
                                       .GetComponent<ImgBannerScript>().itemNameId == theObjectInHands.GetComponent<CardboardScript>().GetCurrentItemID_SAVE())
                            {
                                theObjectInHands.GetComponent<CardboardScript>().PutInTheShelfSlot_ReStocker(storeShelfslotTemp);
                                yield return new WaitForSeconds(0.15f);
                            }
                        }
                    }

                    // A box is present here only if one was picked up; an empty box goes to the
                    // trash, a non-empty one back to storage.
                    if (theObjectInHands != null && theObjectInHands.GetComponent<CardboardScript>() != null)
                    {
                        if (theObjectInHands.GetComponent<CardboardScript>().IsBoxEmpty())
                        {
                            // Drop point of the trash nearest the restocker.
                            Transform _point = GetCloserTrash();
                            while (GoToThis(_point))
                            {
                                yield return null;
                            }
                            _point.parent.GetComponent<TrashScript>().PutObjectInTrash(theObjectInHands);
                            theObjectInHands = null;
                        }
                        else
                        {
                            // Walks back to the same storage shelf the box came from.
                            while (GoToThis(storageShelfTempSlot.transform.parent.parent.GetComponent<StorageShelfScript>().shelfPoint.transform))
                            {
                                yield return null;
                            }

                            try
                            {
                                // The box was opened earlier, so this toggle closes it before it
                                // is stored.
                                theObjectInHands.GetComponent<CardboardScript>().OpenCloseBox();
                            }
                            catch
                            {
                                
                            }
                            // If another box took the storage slot during the task, this one is
                            // dropped into physics instead of being stored.
                            if (!storageShelfTempSlot.GetComponent<StorageShelfSlot>().IsSlotEmpty())
                            {
                                ThrowBoxFromHand();
                            }
                            else
                            {
                                GameObject Item = theObjectInHands;
                                theObjectInHands = null;
                                Item.transform.parent = null;
                                storageShelfTempSlot.GetComponent<StorageShelfSlot>().PutCardboardInThisSlot_AI(Item);
                                CustomerAiManager.instance.CardboardOwned.Remove(storageShelfTempSlot.GetComponent<StorageShelfSlot>().cardboardInSlot);
                                
                            }
                           

                        }
                    
                    }
                    // Clears the carrying pose on every path that reached a storage slot,
                    // including the one where nothing was picked up.
                    animator.SetBool("HoldBox", false);

                }
                storageShelfTempSlot = null;
            }
            else
            {
                // Resting resets the task count, then the restocker walks to relaxPoint and idles
                // 2 seconds before searching again.
                countForRelax = 0;
                while (GoToThis(relaxPoint))
                {
                    yield return null;
                }
                yield return new WaitForSeconds(2);
            }
            // Short pause between passes of the loop.
            yield return new WaitForSeconds(0.1f);
        }

       
    }

    /// <summary>
    /// Collects every slot on owned shelves whose banner image has a sprite not named EmptyImg,
    /// then returns the first slot from the cursor onward that is not full. The list is rebuilt on
    /// each call; null comes back when no slot qualifies or anything throws.
    /// </summary>
    private GameObject GetSlotToFillIt()
    {
        try
        {
            List<GameObject> slots = new List<GameObject>();
            foreach (GameObject shelf in CustomerAiManager.instance.ShelvesOwned)
            {
                foreach (GameObject s in shelf.GetComponent<ShelfScript>().slots)
                {
                    try
                    {
                        if (s.GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite != null &&
                            ( s.GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite).name != "EmptyImg")
                        {
                                slots.Add(s);
                        }
                    }
                    catch
                    {
                    }
                   
                }

            }

            // With 5 candidate slots and a cursor of 5, the cursor wraps to 0 and the list is
            // shuffled before the scan.
            if (slotIndexForSearch >= slots.Count)
            {
                slotIndexForSearch = 0;
            }
            // The list is shuffled only when the cursor is at 0; calls resuming from a later
            // cursor scan the list in the order it was built.
            if (slotIndexForSearch == 0)
            {
                RandomizeList(slots);
            }
            for (int i = slotIndexForSearch; i < slots.Count; i++)
            {
                // The cursor moves past each examined slot, including the one returned, so the
                // next call starts after it.
                slotIndexForSearch++;
                if (slots[i].GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite != null &&
                    !slots[i].GetComponent<ShelfSlot>().IsSlotFull())
                {
                    return slots[i];
                }
            }
                
            

        }
        catch
        {
        }
        return null;

     
    }
    /// <summary>
    /// Builds the same candidate list with the same cursor as GetSlotToFillIt, without shuffling,
    /// and also requires the banner's full itemNameId to equal type. Returns null when the scan
    /// reaches the end or anything throws.
    /// </summary>
    private GameObject GetSlotWithSpicificType(string type)
    {
        try
        {
            
            List<GameObject> slots = new List<GameObject>();
            foreach (GameObject shelf in CustomerAiManager.instance.ShelvesOwned)
            {
                foreach (GameObject s in shelf.GetComponent<ShelfScript>().slots)
                {
                    try
                    {
                        if (s.GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite != null &&
                            (s.GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite).name != "EmptyImg")
                        {
                            slots.Add(s);
                        }
                    }
                    catch
                    {
                    }
                   
                }

            }
            if (slotIndexForSearch >= slots.Count)
            {
                slotIndexForSearch = 0;
            }
            for (int i = slotIndexForSearch; i < slots.Count; i++)
            {
                slotIndexForSearch++;
                if (slots[i].GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().lastItemImg.sprite != null &&
                    !slots[i].GetComponent<ShelfSlot>().IsSlotFull() &&
                    slots[i].GetComponent<ShelfSlot>().imgBanner.GetComponent<ImgBannerScript>().itemNameId == type)
                {
                    return slots[i];
                 
                }
            }
                
            

        }
        catch
        {
        }
        return null;

     
    }
    /// <summary>
    /// Scans owned storage shelves in list order, skipping unbuilt ones, and returns the first slot
    /// holding a box of the given type; null when none matches or a lookup throws.
    /// </summary>
    private GameObject GetBoxFromStorage(string type)
    {
        try
        {
            foreach (var stShelf in CustomerAiManager.instance.StorageShelvesOwned)
            {
                if (stShelf.GetComponent<StorageShelfScript>().isTheShelfBuilded)
                {
                    foreach (var stSlot in stShelf.GetComponent<StorageShelfScript>().Slots)
                    {
                        if (!stSlot.GetComponent<StorageShelfSlot>().IsSlotEmpty() && 
                            stSlot.GetComponent<StorageShelfSlot>().GetTypeOfCardboardInSlot() == type)
                        {
                            return stSlot;
                        }
                    }
                }
            }
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Returns true while still walking and false once within 0.3 units of point, where the
    /// restocker snaps to the point's position and rotation and the walk animation stops.
    /// </summary>
    private bool GoToThis(Transform point)
    {
        try
        {
            // The destination is set again on every call, so a moving point is followed.
            navMeshAgent.SetDestination(point.position);
            if (Vector3.Distance(transform.position,point.position) < 0.3f)
            {
                transform.position = point.position;
                transform.forward -= new Vector3(1.3f,0,1.3f);
                transform.rotation = point.rotation;
                animator.SetBool("Walk",false);
                return false;
            }
            animator.SetBool("Walk",true);
            return true;
        }
        catch
        {
            // On any exception it reports still moving, so the caller's loop keeps yielding and
            // retries next frame.
            animator.SetBool("Walk",false);
            return true;
        }
    }
    /// <summary>
    /// Parents the box to handTransform and copies its pose; a trigger collider and a kinematic
    /// rigidbody without gravity keep physics from pushing or dropping the box while it is carried.
    /// </summary>
    private void PutItemInHands(GameObject item)
    {
        theObjectInHands = item;
        item.transform.parent = handTransform;
        item.transform.position = handTransform.position;
        item.transform.rotation = handTransform.rotation;
        animator.SetBool("HoldBox", true);
        try
        {
            item.GetComponent<Collider>().isTrigger = true;
            item.GetComponent<Rigidbody>().useGravity = false;
            item.GetComponent<Rigidbody>().isKinematic = true;
        }
        catch
        {
        }
      
    }

    /// <summary>
    /// Releases the held box into physics by reversing PutItemInHands' collider and rigidbody
    /// settings and unparenting it where it stands; does nothing when empty-handed.
    /// </summary>
    public void ThrowBoxFromHand()
    {
        if (theObjectInHands == null)
        {
            return;
        }

        GameObject whl = theObjectInHands;
        theObjectInHands = null;
        whl.GetComponent<Collider>().enabled = true;
        whl.GetComponent<Collider>().isTrigger =false;
        whl.GetComponent<Rigidbody>().isKinematic =false;
        whl.GetComponent<Rigidbody>().useGravity = true;
        whl.transform.parent = null;
    }
    
    /// <summary>
    /// The slot's grandparent is the store shelf; returns the first of its points whose
    /// ShelfPointScript Slots list contains this slot, or null.
    /// </summary>
    private Transform GetPointThatConectedWithThisSlot(GameObject slot)
    {
        try
        {
            foreach (Transform point in slot.transform.parent.parent.GetComponent<ShelfScript>().points)
            {
                if (point.GetComponent<ShelfPointScript>().Slots.Contains(slot))
                {
                    return point;
                }
            }
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Linear scan for the trash nearest the restocker; Trash must hold at least one entry because
    /// index 0 is read first, and that entry is also kept if every distance is 1,000,000 units or
    /// more.
    /// </summary>
    private Transform GetCloserTrash()
    {
        float minDis = 1000000;
        GameObject ttrash = WorldManagerScript.instance.Trash[0];
        foreach (GameObject trash in WorldManagerScript.instance.Trash)
        {
            float dis = Vector3.Distance(trash.transform.position,transform.position);
            if (dis < minDis)
            {
                minDis = dis;
                ttrash = trash;
            }
        }

        return ttrash.GetComponent<TrashScript>().point;
    }

    /// <summary>
    /// Shuffles in place by swapping each position with a random index from the whole list, which
    /// may be itself.
    /// </summary>
    private void RandomizeList(List<GameObject> wow)
    {
        for (int i = 0; i < wow.Count; i++)
        {
            int tttt = Random.Range(0, wow.Count);
            GameObject whl = wow[i];

            wow[i] = wow[tttt];
            wow[tttt] = whl;
        }
    }
}
