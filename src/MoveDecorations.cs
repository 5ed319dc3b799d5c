/*
 * Lets the player pick up a placed decoration by holding E while looking at it, carry it along the
 * floor, turn it with the scroll wheel, then place it with a left click or put it back with a
 * right click. Update reads the E key into isHolding and then calls HoldToMove and Hold.
 * HoldToMove fills a progress counter while the ray stays on a decoration and calls Take when the
 * counter reaches 1. Hold then drives the carried item each frame and calls Build and CancelMove.
 * Take saves the pose and built flag that CancelMove restores.
 * PlayerBody.instance.theObjectInHands is the shared state: Take sets it, and Build or CancelMove
 * clear it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveDecorations : MonoBehaviour
{
    [Header("Layers")]
    [SerializeField] private LayerMask movable;
    /// <summary>
    /// Layers the carry ray in Hold aims at to find the floor point under the view.
    /// </summary>
    [SerializeField] private LayerMask layerTakeCareWhenBuild;


    [Header("Particle System")]
    [SerializeField] private GameObject buildEffect;

    /// <summary>
    /// Last raycast result, shared by HoldToMove and Hold and overwritten by whichever casts last.
    /// </summary>
    [SerializeField] private RaycastHit hit;
    [SerializeField] private Vector3 start;
    [SerializeField] private Vector3 direction;

    private AudioSource audioSource;
    [SerializeField] private AudioClip BuildShelfs;
    [SerializeField] private AudioClip TakeShelf;

    /// <summary>
    /// Seconds of holding: it fills at 1 per second and drains at 2 per second, and reaching 1
    /// triggers Take. Example: 0.6 s of holding followed by looking away drains back to 0 in 0.3 s.
    /// </summary>
    float progressBarCounter = 0;

    /// <summary>
    /// True while E is held; PlayerBody.DisableEnablePlayerMovement also clears it.
    /// </summary>
    public bool isHolding = false;
    /// <summary>
    /// Pose and built flag captured in Take so CancelMove can return the item to how it was.
    /// </summary>
    Vector3 originalPosition;
    Quaternion originalQuaternion;
    bool originalBuilded;

    private void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }



    /// <summary>
    /// Order matters: the key state is read first, HoldToMove may pick an item up, and Hold starts
    /// carrying it in the same frame.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.E))
        {
            isHolding = true;
        }
        if (Input.GetKeyUp(KeyCode.E))
        {
            isHolding = false;
        }

        HoldToMove();
        Hold();
    }

    /// <summary>
    /// The counter grows only while E is held, the hands are empty and the ray hits a decoration
    /// layer. When E is released, the hands are full or the ray misses, it drains and, once at or
    /// below 0, the progress UI is hidden. A hit on a movable layer that is not a decoration layer
    /// leaves the counter unchanged.
    /// </summary>
    void HoldToMove()
    {
        if (isHolding && !PlayerBody.instance.HandsFull())
        {
            start = PlayerBody.instance.GetPlayerCamera().transform.position;
            direction = PlayerBody.instance.GetPlayerCamera().transform.forward;
            if (Physics.Raycast(start, direction, out hit, PlayerBody.instance.GetRaycastDistance(), movable))
            {
                if (hit.transform.gameObject.layer == LayerMask.NameToLayer("MovableDecoration")
                    || hit.transform.gameObject.layer == LayerMask.NameToLayer("MovableDecorationCantSell"))
                {
                    PlayerUI.instance.holdLoading.SetActive(true);
                    if (progressBarCounter < 1)
                    {
                        progressBarCounter += Time.deltaTime;
                    }
                    else
                    {
                        // The pose is read from the hit before Take changes anything. The counter
                        // is not reset here; with the hands now full, later frames go through the
                        // drain branch.
                        originalPosition = hit.transform.position;
                        originalQuaternion = hit.transform.rotation;
                        Take(hit.transform.gameObject);
                    }
                }
            }
            else
            {
                if (progressBarCounter > 0)
                {
                    progressBarCounter -= Time.deltaTime * 2;
                }
                else
                {
                    PlayerUI.instance.holdLoading.SetActive(false);
                }
            }
        }
        else
        {
            if (progressBarCounter > 0)
            {
                progressBarCounter -= Time.deltaTime * 2;
            }
            else
            {
                PlayerUI.instance.holdLoading.SetActive(false);
            }
        }



        //0 -> 100%
        if (progressBarCounter <= 1 && progressBarCounter >= 0)
        {
            // The counter can overshoot 1 by one frame's delta or drop below 0 by twice that;
            // those frames keep the previous fill.
            PlayerUI.instance.circleLoadImage.fillAmount = progressBarCounter;
        }
    }

    /// <summary>
    /// Turns the item's colliders into triggers so it stops colliding physically while carried. It
    /// then starts the placement check on the item and on all owned fixtures, hands the item to
    /// PlayerBody, clears its built flag and plays the pick-up sound.
    /// </summary>
    void Take(GameObject item)
    {
        foreach (var coll in item.GetComponents<Collider>())
        {
            coll.isTrigger = true;
        }

        StartBuildMood();

        // Any object on the decoration layers must carry a PossibilityOfBuildScript, since it is
        // used here without a null check.
        item.GetComponent<PossibilityOfBuildScript>().enabled = true;
        item.GetComponent<PossibilityOfBuildScript>().StartCheck();
        PlayerBody.instance.SetItemInHands(item);
        // Checked in the order shelf, vending, storage shelf; the first match supplies
        // originalBuilded and is marked not built.
        if (PlayerBody.instance.theObjectInHands.GetComponent<ShelfScript>() != null)
        {
            originalBuilded = PlayerBody.instance.theObjectInHands.GetComponent<ShelfScript>().isTheShelfBuilded;
            PlayerBody.instance.theObjectInHands.GetComponent<ShelfScript>().isTheShelfBuilded = false;
        }
        else if (PlayerBody.instance.theObjectInHands.GetComponent<VendingScript>() != null)
        {
            originalBuilded = PlayerBody.instance.theObjectInHands.GetComponent<VendingScript>().isTheShelfBuilded;
            PlayerBody.instance.theObjectInHands.GetComponent<VendingScript>().isTheShelfBuilded = false;
        }
        else if (PlayerBody.instance.theObjectInHands.GetComponent<StorageShelfScript>() != null)
        {
            originalBuilded = PlayerBody.instance.theObjectInHands.GetComponent<StorageShelfScript>().isTheShelfBuilded;
            PlayerBody.instance.theObjectInHands.GetComponent<StorageShelfScript>().isTheShelfBuilded = false;
        }


        // Called after the built flag is cleared so the rebuilt customer point list reflects the
        // lifted item.
        CustomerAiManager.instance.RefreshShelfPointArray();
        audioSource.clip = TakeShelf;
        audioSource.pitch = 0.8f;
        audioSource.volume = 0.6f;
        audioSource.Play();
    }

    /// <summary>
    /// Acts only when the object in hands is on a decoration layer, so items held through other
    /// scripts are left alone. If the 10-unit ray misses that frame, the item stays put and neither
    /// Build nor CancelMove runs.
    /// </summary>
    void Hold()
    {
        if (PlayerBody.instance.theObjectInHands != null)
        {
            if (PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("MovableDecoration")
                    || PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("MovableDecorationCantSell"))
            {
                if (PlayerBody.instance.HandsFull())
                {
                    start = PlayerBody.instance.GetPlayerCamera().transform.position;
                    direction = PlayerBody.instance.GetPlayerCamera().transform.forward;
                    if (Physics.Raycast(start, direction, out hit, 10, layerTakeCareWhenBuild))
                    {
                        // The factor 12 * deltaTime eases the item toward the hit point with y
                        // forced to 0. At 60 fps it covers a fifth of the remaining distance each
                        // frame.
                        PlayerBody.instance.theObjectInHands.transform.position = Vector3.Lerp(PlayerBody.instance.theObjectInHands.transform.position, new Vector3(hit.point.x, 0, hit.point.z), 12 * Time.deltaTime);
                        buildEffect.transform.position = new Vector3(hit.point.x, 0, hit.point.z);
                        RotateItem();
                        // Build is gated on the check's CANBUILD flag, while CancelMove is reached
                        // on every frame with a ray hit.
                        if (PlayerBody.instance.theObjectInHands.GetComponent<PossibilityOfBuildScript>() != null && PlayerBody.instance.theObjectInHands.GetComponent<PossibilityOfBuildScript>().CANBUILD)
                        {
                            Build();
                        }
                        CancelMove();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Zeroes x and z so the item stays upright, and turns it 5 degrees per scroll step; one notch
    /// up at y 90 gives 95.
    /// </summary>
    void RotateItem()
    {
        PlayerBody.instance.theObjectInHands.transform.localEulerAngles = new Vector3(0, PlayerBody.instance.theObjectInHands.transform.localEulerAngles.y + Input.mouseScrollDelta.y * 5, 0);
    }
    /// <summary>
    /// Acts only on the frame the left button goes down. It makes the colliders solid again, stops
    /// the check on the item and on every owned fixture, and marks the item built. It then rebuilds
    /// the customer point list and empties the hands, and the particles play where Hold last placed
    /// the effect.
    /// </summary>
    void Build()
    {
        if (Input.GetMouseButtonDown(0))
        {
            foreach (var coll in PlayerBody.instance.theObjectInHands.GetComponents<Collider>())
            {
                coll.isTrigger = false;
            }
            PlayerBody.instance.theObjectInHands.GetComponent<PossibilityOfBuildScript>().StopCheck();
            PlayerBody.instance.theObjectInHands.GetComponent<PossibilityOfBuildScript>().enabled = false;
            StopBuildMood();
            if (PlayerBody.instance.theObjectInHands.GetComponent<ShelfScript>() != null)
            {
                PlayerBody.instance.theObjectInHands.GetComponent<ShelfScript>().isTheShelfBuilded = true;
            }
            else if (PlayerBody.instance.theObjectInHands.GetComponent<VendingScript>() != null)
            {
                PlayerBody.instance.theObjectInHands.GetComponent<VendingScript>().isTheShelfBuilded = true;
            }
            else if (PlayerBody.instance.theObjectInHands.GetComponent<StorageShelfScript>() != null)
            {
                PlayerBody.instance.theObjectInHands.GetComponent<StorageShelfScript>().isTheShelfBuilded = true;
            }
            CustomerAiManager.instance.RefreshShelfPointArray();
            audioSource.clip = BuildShelfs;
            audioSource.pitch = 0.8f;
            audioSource.volume = 0.2f;
            audioSource.Play();
            // Once the hands are empty, the CancelMove call that follows in Hold does nothing, and
            // Hold ignores later frames.
            PlayerBody.instance.HandsEmptying();


            buildEffect.transform.GetComponent<ParticleSystem>().Play();
        }
    }


    /// <summary>
    /// GetMouseButton is true for every frame the right button is down, not only the first; an item
    /// Build has just placed is no longer in the hands and stays where it is.
    /// </summary>
    void CancelMove()
    {
        if (Input.GetMouseButton(1) && PlayerBody.instance.HandsFull())
        {
            // Reverses Take step by step: it restores the pose, makes the colliders solid, stops
            // the checks and restores the built flag, and only then empties the hands.
            GameObject theitemInHand = PlayerBody.instance.theObjectInHands;
            theitemInHand.transform.position = originalPosition;
            theitemInHand.transform.rotation = originalQuaternion;
            foreach (var coll in theitemInHand.GetComponents<Collider>())
            {
                coll.isTrigger = false;
            }
            theitemInHand.GetComponent<PossibilityOfBuildScript>().StopCheck();
            theitemInHand.GetComponent<PossibilityOfBuildScript>().enabled = false;
            StopBuildMood();

            // theObjectInHands is still set here because HandsEmptying runs only afterwards.
            if (PlayerBody.instance.theObjectInHands.GetComponent<ShelfScript>() != null)
            {
                PlayerBody.instance.theObjectInHands.GetComponent<ShelfScript>().isTheShelfBuilded = originalBuilded;
            }
            else if (PlayerBody.instance.theObjectInHands.GetComponent<VendingScript>() != null)
            {
                PlayerBody.instance.theObjectInHands.GetComponent<VendingScript>().isTheShelfBuilded = originalBuilded;
            }
            else if (PlayerBody.instance.theObjectInHands.GetComponent<StorageShelfScript>() != null)
            {
                PlayerBody.instance.theObjectInHands.GetComponent<StorageShelfScript>().isTheShelfBuilded = originalBuilded;
            }
            CustomerAiManager.instance.RefreshShelfPointArray();


            PlayerBody.instance.HandsEmptying();

            audioSource.clip = BuildShelfs;
            audioSource.pitch = 0.8f;
            audioSource.volume = 0.2f;
            audioSource.Play();
        }
    }

    /// <summary>
    /// Enables and starts the placement check on every owned shelf, storage shelf and vending
    /// machine and on the cashier. Each entry has its own try, so a fixture without the component,
    /// or a missing cashier, skips only that entry.
    /// </summary>
    void StartBuildMood()
    {
        foreach (var item in CustomerAiManager.instance.ShelvesOwned)
        {
            try
            {
                item.GetComponent<PossibilityOfBuildScript>().enabled = true;
                item.GetComponent<PossibilityOfBuildScript>().StartCheck_ForAll();
            }
            catch { }
        }
        foreach (var item in CustomerAiManager.instance.StorageShelvesOwned)
        {
            try
            {
                item.GetComponent<PossibilityOfBuildScript>().enabled = true;
                item.GetComponent<PossibilityOfBuildScript>().StartCheck_ForAll();
            }
            catch { }
        }
        foreach (var item in CustomerAiManager.instance.VendingOwned)
        {
            try
            {
                item.GetComponent<PossibilityOfBuildScript>().enabled = true;
                item.GetComponent<PossibilityOfBuildScript>().StartCheck_ForAll();
            }
            catch { }
        }
        try
        {
            CasherScript.instance.GetComponent<PossibilityOfBuildScript>().enabled = true;
            CasherScript.instance.GetComponent<PossibilityOfBuildScript>().StartCheck_ForAll();
        }
        catch { }
    }

    /// <summary>
    /// Counterpart of StartBuildMood: stops and disables the check on each fixture, with one try
    /// per entry.
    /// </summary>
    void StopBuildMood()
    {
        foreach (var item in CustomerAiManager.instance.ShelvesOwned)
        {
            try
            {
                item.GetComponent<PossibilityOfBuildScript>().StopCheck();
                item.GetComponent<PossibilityOfBuildScript>().enabled = false;
            }
            catch
            {
                // If StopCheck throws, the check is still disabled; a shelf without the check is
                // skipped, as in StartBuildMood.
                if (item.GetComponent<PossibilityOfBuildScript>() != null)
                {
                    item.GetComponent<PossibilityOfBuildScript>().enabled = false;
                }
            }
        }
        foreach (var item in CustomerAiManager.instance.StorageShelvesOwned)
        {
            try
            {
                item.GetComponent<PossibilityOfBuildScript>().StopCheck();
                item.GetComponent<PossibilityOfBuildScript>().enabled = false;
            }
            catch { }
        }
        foreach (var item in CustomerAiManager.instance.VendingOwned)
        {
            try
            {
                item.GetComponent<PossibilityOfBuildScript>().StopCheck();
                item.GetComponent<PossibilityOfBuildScript>().enabled = false;
            }
            catch { }
        }
        try
        {
            CasherScript.instance.GetComponent<PossibilityOfBuildScript>().StopCheck();
            CasherScript.instance.GetComponent<PossibilityOfBuildScript>().enabled = false;
        }
        catch { }
    }
}
