/*
 * Drives one customer from spawn to departure by walking the children of its path in order with a
 * NavMeshAgent. At the child named "FrontOfStoreDoor", if the store is open, it starts a shopping
 * coroutine. That coroutine visits up to a random number of stocked points from CustomerAiManager
 * and takes items whose price passes a check. If it carries shelf items, it then queues at the
 * cashier and waits for cashPoint to be set and for customerWaitingAccounting to be cleared, and
 * finally resumes the path. isCustomerInStore pauses Update's waypoint logic while the coroutine
 * controls movement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class CustomerScript : MonoBehaviour
{
    [Header("Elemants")]
    public Transform handPoint;
    public GameObject bag;
    [Space(15)]
    public Transform Path;
    public Transform headUI;
    /// <summary>
    /// Set by StartWalk; Update does nothing until then.
    /// </summary>
    bool startWalk;
    NavMeshAgent navMeshAgent;
    Animator animator;
    /// <summary>
    /// Index of the path child being walked to. It starts at 0, the spawn point, so the first
    /// Update counts as arrived at once and moves on.
    /// </summary>
    int indexOfPoint;
    /// <summary>
    /// True while the shopping coroutine owns the agent, so Update does not issue competing
    /// destinations.
    /// </summary>
    bool isCustomerInStore;
    public AudioSource audioSource;
    /// <summary>
    /// Holds only shelf items. Vending items are never added, so a customer who bought only from
    /// vending machines skips the cashier.
    /// </summary>
    public List<GameObject> TheItemsCustomerNeedBuyIt = new List<GameObject>();
    /// <summary>
    /// Set from outside this class; the shopping coroutine polls each frame until it is non-null.
    /// </summary>
    public Transform cashPoint;
    /// <summary>
    /// The coroutine sets this true and then loops until other code sets it false.
    /// </summary>
    public bool  customerWaitingAccounting = true;


    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
        navMeshAgent = GetComponent<NavMeshAgent>();
        animator = GetComponent<Animator>();
        audioSource.Play();
    }
    public void StartWalk(Transform path)
    {
        this.Path = path;
        this.startWalk = true;
    }
    void Update()
    {
        if (startWalk == false)
        {
            return;
        }
        if (isCustomerInStore)
        {
            return;
        }
        UpdateIndexOfNextPoint();
    }
    void UpdateIndexOfNextPoint()
    {
        // A waypoint counts as reached within 0.5 units.
        if (Vector3.Distance(transform.position, Path.GetChild(indexOfPoint).position) < .5f)
        {

            // When the store is closed, the door point falls to the else branch like any other
            // waypoint, so the customer walks past.
            if (Path.GetChild(indexOfPoint).name == "FrontOfStoreDoor" && CandyStoreManager.instance.StoreOpenStatus == true)
            {
                isCustomerInStore = true;
                Transform shelfPoint = CustomerAiManager.instance.GetNextTargetPoint();

                // With no stocked point, the customer steps to the next waypoint and keeps walking
                // instead of entering.
                if (shelfPoint == null)
                {
                    indexOfPoint++;
                    navMeshAgent.SetDestination(Path.GetChild(indexOfPoint).position);
                    WalkOrStop(true);
                    isCustomerInStore = false;
                    return;
                }

                // The int overload excludes the maximum, so this gives 1 to 6 visits.
                int howManyArticlesWillBuy = Random.Range(1, 7);
                StartCoroutine(StartShoppingOparation(shelfPoint, howManyArticlesWillBuy));
            }
            else
            {
                indexOfPoint++;
                // Past the last child, the customer removes itself from the manager's list, which
                // frees a slot under the 60 cap, and is destroyed 2 seconds later.
                if (indexOfPoint >= Path.childCount)
                {
                    CustomerAiManager.instance.CustomersInTheMap.Remove(gameObject);
                    Destroy(gameObject, 2);
                    startWalk = false;
                    WalkOrStop(false);
                    return;
                }
                navMeshAgent.SetDestination(Path.GetChild(indexOfPoint).position);
                WalkOrStop(true);
                isCustomerInStore = false;
            }
        }
    }
    IEnumerator StartShoppingOparation(Transform shelfPoint, int numOfTry)
    {
        //-------------------------------------------------------
        bool canCustomerStop = true;
        // Between 7 and 20 the customer always shops. Outside those hours a roll above 0.7 is
        // needed, about a 30% chance, or the coroutine skips straight to resuming the path.
        if (DayAndNightCycle.instance.currentTime < 7 || DayAndNightCycle.instance.currentTime > 20)
        {
            if (Random.Range(0f, 1f) > .7f)
            {
                canCustomerStop = true;
            }
            else
            {
                canCustomerStop = false;
            }
        }

        //-------------------------------------------------------
        if (canCustomerStop)
        {
            //Go to the shelf points
            for (int i = 0; i < numOfTry; i++)
            {
                bool arriveShelfPoint = false;
                //Walk
                audioSource.Play();
                // Re-targets the point every frame. On arrival it snaps to the point's position
                // and rotation so the take animation lines up.
                while (arriveShelfPoint == false)
                {
                    navMeshAgent.SetDestination(shelfPoint.position);
                    WalkOrStop(true);
                    if (Vector3.Distance(transform.position, shelfPoint.position) < 0.5f)
                    {
                        arriveShelfPoint = true;
                        WalkOrStop(false);
                        audioSource.Stop();
                        transform.position = shelfPoint.position;
                        transform.rotation = shelfPoint.rotation;
                    }
                    yield return null;
                }
                WalkOrStop(false);
                //wait for customers on this point
                yield return new WaitForSeconds(1);

                if (shelfPoint.GetComponent<ShelfPointScript>() != null)
                {
                    var item = GetItemWillTakeIt(shelfPoint);
                    bool isGood = false;

                    if (item != null)
                    {
                        // Accepts when the original price times 1.2 is strictly above the selling
                        // price. With an original price of 10, a price of 11.9 passes (12 > 11.9)
                        // but 12 does not. A rejected item still gets a 20% chance, from a roll
                        // above 0.8.
                        if (PrefabScriptManager.instance.GetOriginalItemPrice(item.name) * 1.2f > PrefabScriptManager.instance.GetItemPrice(item.name))
                        {
                            isGood = true;
                        }
                        else
                        {
                            if (Random.Range(0f, 1f) > .8f)
                            {
                                isGood = true;
                            }
                        }
                    }

                    if (item != null && isGood == true)
                    {
                        // animation
                        item.transform.parent = null;
                        animator.SetTrigger("TakeItem");
                        yield return new WaitForSeconds(.9f);
                        item.GetComponent<ItemScript>().TransferItemTo(handPoint, false);
                        bag.SetActive(true);
                        yield return new WaitForSeconds(.8f);
                        item.SetActive(false);
                        TheItemsCustomerNeedBuyIt.Add(item);
                    }
                    // isGood also stays false when no item was found, so the expensive emoji can
                    // show then too. Emoji errors are swallowed.
                    if (isGood == false)
                    {
                        try
                        {
                            headUI.GetComponent<EmojiUIScript>().RunExpensiveEmoji();
                        }
                        catch
                        {
                            
                        }
                    }
                    try
                    {
                        // The slot is refreshed after every shelf visit, whether or not an item
                        // was taken.
                        shelfPoint.GetComponent<ShelfPointScript>().RefreshSlot();
                    }
                    catch
                    {
                       
                    }
                }
                else if (shelfPoint.GetComponent<VendingPointScript>() != null)
                {
                    // Vending items are parented to the hand and then hidden; they are not added
                    // to the list paid at the cashier.
                    var item = shelfPoint.GetComponent<VendingPointScript>().GetItem();
                    if (item != null)
                    {
                        // animation
                        item.transform.parent = null;
                        animator.SetTrigger("TakeItem");
                        yield return new WaitForSeconds(.9f);
                        item.transform.position = handPoint.position;
                        item.transform.parent = handPoint;
                        yield return new WaitForSeconds(.8f);
                        item.SetActive(false);
                    }
                }


                // A new target is fetched after each visit and may be the same point again. The
                // loop ends early when nothing is stocked.
                shelfPoint = CustomerAiManager.instance.GetNextTargetPoint();
                if (shelfPoint == null)
                {
                    break;
                }
            }
            if (TheItemsCustomerNeedBuyIt.Count != 0)
            {
                //Go to a Cashier
                navMeshAgent.SetDestination(CasherScript.instance.transform.position);
                WalkOrStop(true);

                audioSource.Play();

                // The int overload gives 2, 3 or 4. The customer stops within that distance of the
                // cashier before joining the queue.
                float range = Random.Range(2, 5);

                while (Vector3.Distance(transform.position, CasherScript.instance.transform.position) > range)
                {
                    yield return null;
                }
                WalkOrStop(false);

                audioSource.Stop();

                // Joins the cashier's waiting list and asks it to fill free wait positions; the
                // coroutine then waits for cashPoint to be set.
                CasherScript.instance.waitCahser.Add(transform.transform.gameObject);
                CasherScript.instance.FillTheFreePointWaitPosition();

                //Go to a point in Cashier
                while (cashPoint == null)
                {
                    yield return null;
                }
                bool arriveShelfPoint = false;
                //Walk
                audioSource.Play();

                while (arriveShelfPoint == false)
                {
                    // Exceptions while approaching the cash point are swallowed, and the move is
                    // retried next frame.
                    try
                    {
                        navMeshAgent.SetDestination(cashPoint.position);
                        WalkOrStop(true);
                        if (Vector3.Distance(transform.position, cashPoint.position) < .5f)
                        {
                            arriveShelfPoint = true;
                            WalkOrStop(false);
                            audioSource.Stop();
                            transform.position = cashPoint.position;
                            transform.rotation = cashPoint.rotation;
                        }
                    }
                    catch (System.Exception)
                    {
                        
                    }
                    yield return null;
                }
                //Wait for cashier scaned the articles

                bool isGood = false;
                customerWaitingAccounting = true;
                while (customerWaitingAccounting)
                {
                    // Only at the point named "FirstCustomerWhoMustAccounting" are items laid out.
                    // Item i goes onto table child i and that child's collider is enabled. The
                    // customer is registered with the table and a bag copy is created at bagPlace.
                    // isGood makes this happen once. If anything throws, such as GetChild running
                    // past the table's children, the loop breaks with isGood false.
                    if (cashPoint.name == "FirstCustomerWhoMustAccounting" && isGood == false)
                    {
                        try
                        {
                            for (int i = 0; i < TheItemsCustomerNeedBuyIt.Count; i++)
                            {
                                TheItemsCustomerNeedBuyIt[i].SetActive(true);
                                TheItemsCustomerNeedBuyIt[i].transform.position = CasherScript.instance.itemPointOnTable.GetChild(i).position;
                                TheItemsCustomerNeedBuyIt[i].transform.rotation = CasherScript.instance.itemPointOnTable.GetChild(i).rotation;
                                TheItemsCustomerNeedBuyIt[i].transform.parent = CasherScript.instance.itemPointOnTable.GetChild(i);

                                CasherScript.instance.itemPointOnTable.GetChild(i).GetComponent<Collider>().enabled = true;
                            }
                            CasherScript.instance.itemPointOnTable.GetComponent<AccountingItemsOnTableScript>().CurrentCustomer = transform;
                            Instantiate(bag, CasherScript.instance.bagPlace.position, CasherScript.instance.bagPlace.rotation, CasherScript.instance.bagPlace);

                            isGood = true;
                        }
                        catch
                        {
                            break;
                        }
                    }
                    yield return null;
                }

                try
                {
                    // Happy emoji when the items were placed, sad emoji when the wait loop broke
                    // on an error.
                    if (isGood)
                    {
                        headUI.GetComponent<EmojiUIScript>().RunHappyEmoji();
                    }
                    else
                    {
                        headUI.GetComponent<EmojiUIScript>().RunSadEmoji();
                    }
                }
                catch
                {
                    
                }
                



                // After a 0.3 second pause the customer frees its cash point, and the cashier's
                // queue is refreshed and refilled.
                yield return new WaitForSeconds(.3f);



                //Tell the casher the order is done
                cashPoint.GetComponent<CasherPoint>().RemoveCustomer();
                CasherScript.instance.RefreshQueue();
                CasherScript.instance.FillTheFreePointWaitPosition();
            }
        }
        // Both after shopping and when shopping was skipped, the customer leaves the door waypoint
        // and resumes its path from the next child.
        isCustomerInStore = false;
        indexOfPoint++;
        navMeshAgent.SetDestination(Path.GetChild(indexOfPoint).position);
        WalkOrStop(true);
        audioSource.Play();
    }
    /// <summary>
    /// The caller checks that a ShelfPointScript is present before calling this.
    /// </summary>
    GameObject GetItemWillTakeIt(Transform shelfPoint)
    {
        return shelfPoint.GetComponent<ShelfPointScript>().GetItemFromAnySlot();
    }
    /// <summary>
    /// Stopping also sets isStopped and clears the agent path. Walking sets the animator flag and
    /// root motion and clears isStopped, so the agent moves again after a stop.
    /// </summary>
    void WalkOrStop(bool walk)
    {
        if (walk)
        {
            animator.SetBool("Walk", true);
            animator.applyRootMotion = true;
            navMeshAgent.isStopped = false;
        }
        else
        {
            animator.applyRootMotion = false;
            navMeshAgent.isStopped = true;
            navMeshAgent.ResetPath();
            animator.SetBool("Walk", false);
        }
    }
    /// <summary>
    /// Moves to a given point with a looser 3 unit arrival radius, then snaps to it. It does not
    /// touch isCustomerInStore or the audio.
    /// </summary>
    public void GoToSpecificPoint(Transform point)
    {
        StartCoroutine(SpecificPoint(point));
    }
    IEnumerator SpecificPoint(Transform point)
    {
        navMeshAgent.SetDestination(point.position);
        bool arrived = false;
        while (arrived == false)
        {
            // Called every frame so the agent stays unstopped while heading to the point.
            WalkOrStop(true);
            if (Vector3.Distance(transform.position, point.position) < 3)
            {
                arrived = true;
                WalkOrStop(false);
                transform.position = point.position;
                transform.rotation = point.rotation;
            }
            yield return null;
        }
    }
}
