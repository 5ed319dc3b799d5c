/*
 * Single-instance service that launches a delivery car along a waypoint path and hands out
 * drop-off spots for cardboard boxes and shelves in turn. The two slot getters cycle through the
 * children of their parent transforms, each keeping its own last-used index.
 */
using System.Collections.Generic;
using UnityEngine;

public class DeliveryCarManager : MonoBehaviour
{
    public static DeliveryCarManager instance;

    [Header("Delivery")]
    public GameObject deliveryCar;
    public Transform deliveryPath;
    public ParticleSystem placeShelvesEffectPrefab; // Assign particle prefab in Inspector

    [SerializeField] Transform CardboardPlace;
    [SerializeField] Transform ShelvesPlace;

    [SerializeField] int lastPlaceIndex = -1;
    [SerializeField] int lastShelfPlaceIndex = -1;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void StartTheDeliveryRequest(List<string> listItems)
    {
        //first crete delivery car
        var car = Instantiate(deliveryCar);
        car.transform.GetComponent<CarSounds>().TurnOnEngine();
        // The car starts on the first waypoint, copying its position and rotation, and
        // CarDeliveryEngine is then given the whole path and each item string.
        car.transform.position = deliveryPath.GetChild(0).position;
        car.transform.rotation = deliveryPath.GetChild(0).rotation;
        car.GetComponent<CarDeliveryEngine>().path = deliveryPath;
        foreach (var item in listItems)
        {
            car.GetComponent<CarDeliveryEngine>().SetTheItemsInDelivery(item);
        }
    }

    public Transform GetPlaceForCardboardItemDelivery()
    {
        // Round-robin: with three children, successive calls return 0, 1, 2, 0 and so on, and the
        // -1 start makes the first call return child 0. With no children it still asks for child
        // 0, which throws.
        if (lastPlaceIndex >= (CardboardPlace.childCount - 1))
        {
            lastPlaceIndex = -1;
        }

        lastPlaceIndex++;
        return CardboardPlace.GetChild(lastPlaceIndex);
    }

    public Transform GetPlaceForShelfDelivery()
    {
        if (lastShelfPlaceIndex >= (ShelvesPlace.childCount - 1))
        {
            lastShelfPlaceIndex = -1;
        }

        lastShelfPlaceIndex++;
        return ShelvesPlace.GetChild(lastShelfPlaceIndex);
    }



}
