/*
 * Holds one shop entry's UI fields; AddToCard adds its id to the shared
 * ShoppingScript.listOfItemInCard and plays a sound, and it does nothing when audioSource is
 * unassigned.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ItemUIPrefabScript : MonoBehaviour
{
    public Image itemImage;
    public TMP_Text itemName;
    public TMP_Text itemsCountInCardboard;
    public TMP_Text price;
    public AudioSource audioSource;
    [Header("Don't Fill This")]
    public string id;

    public void AddToCard()
    {
        if(audioSource != null)
        {
            ShoppingScript.listOfItemInCard.Add(id);
            audioSource.Play();
        }
    }
}
