/*
 * Lets the player pick up, carry and drop objects, with PlayerBody.instance.theObjectInHands as
 * the shared record of what is held. With empty hands, E casts a ray from the player camera along
 * its forward axis; the hit object's layer picks its holder (center hands, right hand or hand
 * truck), where it is made kinematic if it has a Rigidbody, has its collider disabled and is
 * parented. HoldTheItem eases the held object toward the holder's pose each frame. F releases it:
 * ordinary items get a forward impulse, a hand truck is set down upright without one.
 * ToSellObjects items have PhoneScript enabled while held and disabled on release.
 */
using UnityEngine;

public class TakeThrowItems : MonoBehaviour
{
    [Header("Layers")]
    [SerializeField] LayerMask takeThrowLayer;

    [SerializeField] RaycastHit hit;
    /// <summary>
    /// Origin and direction of the latest pickup ray, kept as fields and shown in the Inspector.
    /// </summary>
    [SerializeField] Vector3 start;
    [SerializeField] Vector3 direction;

    AudioSource audioSource;
    [SerializeField] AudioClip takeCardboard;
    [SerializeField] AudioClip throwCardboard;

    private void Awake()
    {
        // Needs an AudioSource on the same GameObject; pickup and release sounds all play through
        // it by swapping clip, volume and pitch.
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        // Pickup is checked before the throws, and HoldTheItem runs between the two throw methods,
        // so an item picked up this frame starts moving toward its holder at once.
        TakeItemFromGround();
        ThrowItem();
        HoldTheItem();
        ThrowHandTruck();
    }

    void TakeItemFromGround()
    {
        if (Input.GetKeyDown(KeyCode.E)
            && !PlayerBody.instance.HandsFull())
        {
            start = PlayerBody.instance.GetPlayerCamera().transform.position;
            direction = PlayerBody.instance.GetPlayerCamera().transform.forward;
            // Only colliders on takeThrowLayer within GetRaycastDistance count, and the cast is
            // skipped entirely when HandsFull is true.
            if (
                Physics.Raycast(start, direction,
                out hit, 
                PlayerBody.instance.GetRaycastDistance(), 
                (int) takeThrowLayer))
            {
                // NameToLayer returns -1 for an unknown layer name, so a hit on a layer named none
                // of these three matches no branch. The three branches differ only in the holder
                // transform and the pickup pitch (1.5 for center, 1.3 otherwise).
                if (hit.transform.gameObject.layer == LayerMask.NameToLayer("CenterCollectibleItem"))
                {
                    PlayerBody.instance.theObjectInHands = hit.transform.gameObject;
                    if (PlayerBody.instance.theObjectInHands.GetComponent<Rigidbody>() != null) //bu codes true oldugunda itemi drop edince, ayni item i tekrar alirsak
                    {
                        //hareketi yanlis olabiliyor, bundan dolayi rigidbody aktif condition kapatilmistir.
                        //bu if conditionda kontrol edilmisitir.
                        PlayerBody.instance.theObjectInHands.GetComponent<Rigidbody>().isKinematic = true;
                        PlayerBody.instance.theObjectInHands.GetComponent<Rigidbody>().useGravity = false;
                    }
                    // With the collider disabled the held object no longer collides or blocks
                    // raycasts, and when it has a Rigidbody, making it kinematic above keeps
                    // physics from fighting the per-frame easing in HoldTheItem.
                    PlayerBody.instance.theObjectInHands.GetComponent<Collider>().enabled = false;
                    PlayerBody.instance.SetItemInHands(PlayerBody.instance.theObjectInHands);
                    // Assigning transform.parent keeps the world pose, so the object starts where
                    // it lay and HoldTheItem glides it to the holder, after which it follows the
                    // holder's movement.
                    PlayerBody.instance.theObjectInHands.transform.parent = PlayerBody.instance.CenterHandsTransform();
                    audioSource.clip = takeCardboard;
                    audioSource.volume = 0.1f;
                    audioSource.pitch = 1.5f;
                    audioSource.Play();

                }
                else if (hit.transform.gameObject.layer == LayerMask.NameToLayer("RightCollectibleItem"))
                {
                    PlayerBody.instance.theObjectInHands = hit.transform.gameObject;
                    if (PlayerBody.instance.theObjectInHands.GetComponent<Rigidbody>() != null) //bu codes true oldugunda itemi drop edince, ayni item i tekrar alirsak
                    {
                        //hareketi yanlis olabiliyor, bundan dolayi rigidbody aktif condition kapatilmistir.
                        //bu if conditionda kontrol edilmisitir.
                        PlayerBody.instance.theObjectInHands.GetComponent<Rigidbody>().isKinematic = true;
                        PlayerBody.instance.theObjectInHands.GetComponent<Rigidbody>().useGravity = false;
                    }
                    PlayerBody.instance.theObjectInHands.GetComponent<Collider>().enabled = false;
                    PlayerBody.instance.SetItemInHands(PlayerBody.instance.theObjectInHands);
                    PlayerBody.instance.theObjectInHands.transform.parent = PlayerBody.instance.RightHandsTransform();
                    audioSource.clip = takeCardboard;
                    audioSource.volume = 0.1f;
                    audioSource.pitch = 1.3f;
                    audioSource.Play();
                }
                else if (hit.transform.gameObject.layer == LayerMask.NameToLayer("HandTruckCenterCollectibleItem"))
                {
                    PlayerBody.instance.theObjectInHands = hit.transform.gameObject;
                    if (PlayerBody.instance.theObjectInHands.GetComponent<Rigidbody>() != null) //bu codes true oldugunda itemi drop edince, ayni item i tekrar alirsak
                    {
                        //hareketi yanlis olabiliyor, bundan dolayi rigidbody aktif condition kapatilmistir.
                        //bu if conditionda kontrol edilmisitir.
                        PlayerBody.instance.theObjectInHands.GetComponent<Rigidbody>().isKinematic = true;
                        PlayerBody.instance.theObjectInHands.GetComponent<Rigidbody>().useGravity = false;
                    }
                    PlayerBody.instance.theObjectInHands.GetComponent<Collider>().enabled = false;
                    PlayerBody.instance.SetItemInHands(PlayerBody.instance.theObjectInHands);
                    PlayerBody.instance.theObjectInHands.transform.parent = PlayerBody.instance.HandTruckTransform();
                    audioSource.clip = takeCardboard;
                    audioSource.volume = 0.1f;
                    audioSource.pitch = 1.3f;
                    audioSource.Play();
                }
                // Runs for any hit on the mask, after whichever branch matched.
                TakeAdditionalSettings(hit.transform.tag);
            }
        }
    }

    void TakeAdditionalSettings(string tag)
    {
        try
        {
            // A ToSellObjects object without a PhoneScript throws a null reference here, which the
            // catch logs.
            if (tag == "ToSellObjects")
            {
                //bu item ise sade item in scriptini aktif edecek
                PlayerBody.instance.theObjectInHands.GetComponent<PhoneScript>().enabled = true;
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    void HoldTheItem()
    {
        if (PlayerBody.instance.theObjectInHands != null)
        {
            if (PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("CenterCollectibleItem"))
            {
                // Lerp factor 5 * deltaTime: at 60 fps it is about 0.083, closing roughly 8% of
                // the remaining gap per frame, an easing that slows as the item nears the holder;
                // Lerp and Slerp clamp the factor, so at a deltaTime of 0.2 or more the item snaps
                // onto the holder.
                PlayerBody.instance.theObjectInHands.transform.position = Vector3.Lerp(
                    PlayerBody.instance.theObjectInHands.transform.position,
                    PlayerBody.instance.CenterHandsTransform().position,
                    5 * Time.deltaTime);

                PlayerBody.instance.theObjectInHands.transform.rotation = Quaternion.Slerp(
                    PlayerBody.instance.theObjectInHands.transform.rotation, 
                    PlayerBody.instance.CenterHandsTransform().rotation, 
                    5 * Time.deltaTime);
            }
            else if (PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("RightCollectibleItem"))
            {
                PlayerBody.instance.theObjectInHands.transform.position = Vector3.Lerp(
                    PlayerBody.instance.theObjectInHands.transform.position,
                    PlayerBody.instance.RightHandsTransform().position,
                    5 * Time.deltaTime);

                PlayerBody.instance.theObjectInHands.transform.rotation = Quaternion.Slerp(
                    PlayerBody.instance.theObjectInHands.transform.rotation,
                    PlayerBody.instance.RightHandsTransform().rotation,
                    5 * Time.deltaTime);
            }
            else if (PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("HandTruckCenterCollectibleItem"))
            {
                PlayerBody.instance.theObjectInHands.transform.position = Vector3.Lerp(
                    PlayerBody.instance.theObjectInHands.transform.position,
                    PlayerBody.instance.HandTruckTransform().position,
                    5 * Time.deltaTime);

                PlayerBody.instance.theObjectInHands.transform.rotation = Quaternion.Slerp(
                    PlayerBody.instance.theObjectInHands.transform.rotation,
                    PlayerBody.instance.HandTruckTransform().rotation,
                    5 * Time.deltaTime);
            }
        }
    }

    void ThrowItem()
    {
        if (Input.GetKeyDown(KeyCode.F)
            && PlayerBody.instance.HandsFull())
        {
            // Only center and right-hand items are thrown here; a hand-truck item falls through to
            // ThrowHandTruck, which reads the same F press in the same frame.
            if (PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("CenterCollectibleItem")
                  || PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("RightCollectibleItem"))
            {
                
                ThrowCurrentItem(PlayerBody.instance.theObjectInHands, true);
            }
        }
    }

    void ThrowHandTruck()
    {
        if (Input.GetKeyDown(KeyCode.F)
            && PlayerBody.instance.HandsFull())
        {
            //eger el arabasini basar F ye atarsa
            if (PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("HandTruckCenterCollectibleItem"))
            {
                // The truck is unparented and given back its collider and, if it has a Rigidbody,
                // gravity, but no force.
                GameObject item = PlayerBody.instance.theObjectInHands;
                item.transform.parent = null;
                item.GetComponent<Collider>().enabled = true;
                if (item.GetComponent<Rigidbody>() != null)
                {
                    item.GetComponent<Rigidbody>().isKinematic = false;
                    item.GetComponent<Rigidbody>().useGravity = true;
                    Quaternion rotation = item.transform.rotation;
                    // Keeps only the yaw so the truck comes to rest upright, e.g. euler (20, 90,
                    // 5) becomes (0, 90, 0).
                    rotation.eulerAngles = new Vector3(0f, rotation.eulerAngles.y, 0f);
                    item.transform.rotation = rotation;
                }
                // Must run before HandsEmptying because ThrowAdditionalSettings reads
                // theObjectInHands to reach PhoneScript.
                ThrowAdditionalSettings(PlayerBody.instance.theObjectInHands.tag);
                audioSource.clip = throwCardboard;
                audioSource.volume = 0.1f;
                audioSource.pitch = 0.9f;
                audioSource.Play();
                PlayerBody.instance.HandsEmptying();
            }
        }
    }

    /// <summary>
    /// Public release without sound; unlike the F path it accepts any held item, a hand truck
    /// included, and throws it with the same forward impulse.
    /// </summary>
    public void DoThrowFromHands()
    {
        if (PlayerBody.instance.HandsFull())
        {
            ThrowCurrentItem(PlayerBody.instance.theObjectInHands, false);
        }
    }


    void ThrowCurrentItem(GameObject item, bool playSound)
    {
        // Unparented first so the item stops following the holder, and its collider is restored so
        // it can land and be picked up again by the ray.
        item.transform.parent = null;
        item.GetComponent<Collider>().enabled = true;
        if (item.GetComponent<Rigidbody>() != null) //bu codes true oldugunda itemi drop edince, ayni item i tekrar alirsak
        {
            //hareketi yanlis olabiliyor, bundan dolayi rigidbody aktif condition kapatilmistir.
            //bu if conditionda kontrol edilmisitir.
            item.GetComponent<Rigidbody>().isKinematic = false;
            item.GetComponent<Rigidbody>().useGravity = true;
            // An impulse of 5 along the camera's forward changes velocity by 5 / mass, e.g. 5 m/s
            // for a 1 kg body.
            item.GetComponent<Rigidbody>().AddForce(PlayerBody.instance.GetPlayerCamera().transform.forward * 5f, ForceMode.Impulse);
        }
        // Reads theObjectInHands rather than item, so it relies on item being the held object, as
        // both callers pass.
        ThrowAdditionalSettings(PlayerBody.instance.theObjectInHands.tag);
        if (playSound)
        {
            audioSource.clip = throwCardboard;
            audioSource.volume = 0.1f;
            audioSource.pitch = 0.9f;
            audioSource.Play();
        }
        PlayerBody.instance.HandsEmptying();
    }

    void ThrowAdditionalSettings(string tag)
    {
        try
        {
            // A missing PhoneScript raises a null reference that the catch logs, and the release
            // still completes.
            if (tag == "ToSellObjects")
            {
                //bu item ise sade item in scriptini kapatir
                PlayerBody.instance.theObjectInHands.GetComponent<PhoneScript>().enabled = false;
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }
}
