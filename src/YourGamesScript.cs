/*
 * Lists saved games as UI items each time the panel opens and removes them when it closes.
 * OnEnable adds one item per save whose path lacks the blocked word, labelled with the file name
 * and a running number from 1. OnDisable destroys every child of the parent, so reopening does not
 * stack duplicates.
 */
using System.Linq;
using UnityEngine;

public class YourGamesScript : MonoBehaviour
{
    public GameObject gameItemPrefab;
    public Transform parentOfItems;
    [SerializeField] private GameObject yourGames;

    private void OnEnable()
    {
        Debug.Log("Enable Done!!");
        int numberName = 1;
        foreach (var item in SaveLoadSystem.instance.GetAllFilesList())
        {
            try
            {
                if (!item.ToLower().Contains("steam"))
                {
                    GameObject createdPrefab;
                    createdPrefab = Instantiate(gameItemPrefab, parentOfItems);
                    string[] nameSlice = item.Split("/").ToList().ToArray();
                    // Takes the text after the last "/" up to the first "."; "saves/Shop.ox" gives
                    // "Shop".
                    string itemName = nameSlice[nameSlice.Length - 1].Split(".")[0];
                    createdPrefab.GetComponent<AvilableGameItemScript>().SetNameAndNumber(itemName, numberName);
                    // numberName advances only after SetNameAndNumber succeeds, so an entry that
                    // throws leaves no gap in the numbering.
                    numberName++;
                }
            }
            catch
            {

            }
        }
    }

    private void OnDisable()
    {
        Debug.Log("Disable Done!!");
        foreach (Transform child in parentOfItems)
        {
            Destroy(child.gameObject);
        }
    }

    public void CloseYourGames()
    {
        yourGames.SetActive(false);
    }
}
