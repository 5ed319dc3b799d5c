/*
 * Drives a delivery vehicle along the waypoints under path, using two steered and powered front
 * wheel colliders. At the waypoint numbered whereCarWillStop, it brakes, switches off the engine
 * sound and spawns the queued items one by one. Shelves, vending machines and storage shelves
 * appear at shelf delivery spots; anything else becomes a filled cardboard box. After a honk the
 * car drives on, and it destroys itself at the last waypoint. Items must be queued with
 * SetTheItemsInDelivery before the car reaches the stop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarDeliveryEngine : MonoBehaviour
{
    //Path
    [Header("Path")]
    public Transform path;
    /// <summary>
    /// Index of the child of path where the car halts to unload. It is only matched when that
    /// waypoint is not the last one.
    /// </summary>
    public int whereCarWillStop;

    //Wheel Collider
    [Header("Wheel Collider")]
    public WheelCollider wheel_FR_Collider;
    public WheelCollider wheel_FL_Collider;

    //HonkSound
    [Header("Honk Sound")]
    public AudioSource honkSound;

    //Car Elentemtn
    [Space(20)]
    [Header("Car Elemants")]
    public float maxSteerAngle = 65f;
    public float maxMotorTorque = 100f;
    public float maxSpeed = 15f;

    //Private
    [Header("Private Var")]
    [SerializeField] private int targetPointIndex;
    [SerializeField] private float currentSpeed;
    /// <summary>
    /// True while unloading. FixedUpdate then skips steering and drive but still checks waypoints.
    /// </summary>
    [SerializeField] private bool CarStoped;

    /// <summary>
    /// Item ids for this trip; the text before the first "-" selects how each id is spawned.
    /// </summary>
    List<string> itemsInThisReq = new List<string>();

    void FixedUpdate()
    {
        if (path == null)
        {
            return;
        }

        if (!CarStoped)
        {
            ApplaySteering();
            Drive();
        }

        RefreshPointTarget();
    }

    private void ApplaySteering()
    {
        Vector3 relativeVector = transform.InverseTransformPoint(path.GetChild(targetPointIndex).position);
        // x over magnitude is the sine of the target's sideways angle in local space, from -1 to
        // 1. A target straight to the right gives 1, which is 65 degrees of steer with the
        // defaults.
        float newSteer = (relativeVector.x / relativeVector.magnitude) * maxSteerAngle;

        wheel_FR_Collider.steerAngle = newSteer;
        wheel_FL_Collider.steerAngle = newSteer;
    }

    private void Drive()
    {
        // Circumference times rpm gives metres per minute, and times 60 / 1000 turns that into km
        // per hour. Example: radius 0.4 at 300 rpm gives about 45.2.
        currentSpeed = 2 * Mathf.PI * wheel_FR_Collider.radius * wheel_FR_Collider.rpm * 60 / 1000;

        if (currentSpeed < maxSpeed)
        {
            wheel_FR_Collider.motorTorque = maxMotorTorque;
            wheel_FL_Collider.motorTorque = maxMotorTorque;

            // Releasing the brakes here is what undoes StopCar once CarStoped is cleared.
            wheel_FR_Collider.brakeTorque = 0;
            wheel_FL_Collider.brakeTorque = 0;
        }
        else
        {
            // Above the limit, torque is cut but no brake is applied, so the car coasts.
            wheel_FR_Collider.motorTorque = 0;
            wheel_FL_Collider.motorTorque = 0;
        }
    }

    private void RefreshPointTarget()
    {
        // A waypoint counts as reached within 4 units.
        if (Vector3.Distance(transform.position, path.GetChild(targetPointIndex).position) < 4f)
        {
            if (targetPointIndex >= path.childCount - 1)
            {
                Destroy(gameObject);
            }
            else
            {
                // The stop check runs before the increment, so whereCarWillStop is compared with
                // the waypoint just reached.
                StopAndSpawnItems();
                targetPointIndex++;
            }
        }
    }

    void StopCar()
    {
        wheel_FR_Collider.brakeTorque = 1000;
        wheel_FL_Collider.brakeTorque = 1000;
    }

    void StopAndSpawnItems()
    {
        if (targetPointIndex == whereCarWillStop)
        {
            // StopCar only brakes; steering and drive stop being applied because CarStoped is set.
            StopCar();
            CarStoped = true;


            transform.GetComponent<CarSounds>().TurnOffEngine();

            StartCoroutine(SpawnItemsAndGo());
        }
    }

    IEnumerator SpawnItemsAndGo()
    {
        yield return new WaitForSeconds(1f);


        foreach (string itemId in itemsInThisReq)
        {
            // Only the prefix is compared; for example, "Shelf-3" is spawned as a shelf.
            if (itemId.Split("-")[0] == "Shelf")
            {
                GameObject shelf = Instantiate(PrefabScriptManager.instance.GetShelfPrefab(itemId));
                Transform t = DeliveryCarManager.instance.GetPlaceForShelfDelivery();
                shelf.transform.position = t.position;
                shelf.transform.rotation = t.rotation;
                // Registers the new shelf with CustomerAiManager; the vending machine branch uses
                // the same method.
                CustomerAiManager.instance.AddNewShelfOnArray(shelf);
                Instantiate(DeliveryCarManager.instance.placeShelvesEffectPrefab, t.position, t.rotation).Play();

                //Add achievement
                try
                {
                    SteamAchievements.instance.CountOrderShelves();
                }
                catch
                {

                }
            }
            else if (itemId.Split("-")[0] == "VendingMachine")
            {
                GameObject shelf = Instantiate(PrefabScriptManager.instance.GetVendingPrefab(itemId));
                Transform t = DeliveryCarManager.instance.GetPlaceForShelfDelivery();
                shelf.transform.position = t.position;
                shelf.transform.rotation = t.rotation;
                CustomerAiManager.instance.AddNewShelfOnArray(shelf);
                Instantiate(DeliveryCarManager.instance.placeShelvesEffectPrefab, t.position, t.rotation).Play();
            }
            else if (itemId.Split("-")[0] == "StorageShelf")
            {
                GameObject storageShelf = Instantiate(PrefabScriptManager.instance.GetStorageShelfPrefab(itemId));
                Transform t = DeliveryCarManager.instance.GetPlaceForShelfDelivery();
                storageShelf.transform.position = t.position;
                storageShelf.transform.rotation = t.rotation;
                CustomerAiManager.instance.AddNewStorageShelfOnArray(storageShelf);
                Instantiate(DeliveryCarManager.instance.placeShelvesEffectPrefab, t.position, t.rotation).Play();
                //Add achievement
                try
                {
                    SteamAchievements.instance.CountOrderShelves();
                }
                catch
                {

                }
            }
            else
            {
                // Every other id becomes cardboard prefab 0, filled from that id.
                GameObject cardboardItemsObj = Instantiate(PrefabScriptManager.instance.GetCardboardPrefab(0));
                Transform t = DeliveryCarManager.instance.GetPlaceForCardboardItemDelivery();
                cardboardItemsObj.transform.position = t.position;
                cardboardItemsObj.transform.rotation = t.rotation;
                CustomerAiManager.instance.AddNewCardboardOnArray(cardboardItemsObj);
                cardboardItemsObj.GetComponent<CardboardScript>().FillCardboardWithSomeItemsOnCreate(itemId);

                //Add achievement
                try
                {
                    SteamAchievements.instance.CountOrderCardboard();
                    // Tutorial step 3 moves to step 4 on a cardboard delivery. An exception from
                    // the achievement call skips this check.
                    if (TutorialManager.instance != null)
                    {
                        if (TutorialManager.instance.indexTutorialToCheck == 3)
                        {
                            TutorialManager.instance.FillTutorial("Arrange the items on the shelves");
                            TutorialManager.instance.indexTutorialToCheck = 4;
                        }
                    }
                }
                catch
                {

                }
            }

            //Wait for spawn items.
            yield return new WaitForSeconds(0.2f);
        }


        //finish to spawn items
        //Honke sound
        honkSound.Play();


        //back to path.
        CarStoped = false;
        // With CarStoped cleared, FixedUpdate resumes Drive, which releases the brakes.
        transform.GetComponent<CarSounds>().TurnOnEngine();
    }

    /// <summary>
    /// Queues one item id and may be called several times before the stop.
    /// </summary>
    public void SetTheItemsInDelivery(string itemId)
    {
        itemsInThisReq.Add(itemId);
    }
}
