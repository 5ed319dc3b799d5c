/*
 * Keeps a single WorldManagerScript as a static instance that holds scene object lists and ad
 * objects. The first copy to Awake registers itself and sets normal game speed; any later copy
 * destroys its GameObject.
 */
using System.Collections.Generic;
using UnityEngine;

public class WorldManagerScript : MonoBehaviour
{
    public static WorldManagerScript instance;

    public List<GameObject> Trash;
    public List<GameObject> decoration;

    [Header("Ads")]
    [SerializeField] public GameObject beforeSmallAds;
    [SerializeField] public GameObject beforeBigAds;
    [SerializeField] public GameObject smallAds;
    [SerializeField] public GameObject bigAds;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            Time.timeScale = 1f;

        }
        else
        {
            // The whole GameObject is destroyed, along with any other components on it.
            Destroy(gameObject);
        }


    }


}
