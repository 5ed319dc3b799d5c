/*
 * Fills the license grid with one card per LevelManagerScript.licensItems entry each time the
 * object is enabled, and destroys the cards on disable, so every opening rebuilds the cards from
 * current data.
 */
using UnityEngine;

public class LicensesScript : MonoBehaviour
{
    public static LicensesScript instance;
    public Transform gridParent;
    public GameObject licensItemPrefab;
    void Start()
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
    void OnEnable()
    {
        for(int i = 0; i < LevelManagerScript.instance.licensItems.Count; i++)
        {
            GameObject go = Instantiate(licensItemPrefab, gridParent);
            // Enables one image per item, so the prefab needs at least as many imgs as the largest
            // license has items.
            for(int j = 0; j < LevelManagerScript.instance.licensItems[i].itemsInThisLicenses.Count ; j++){
                go.GetComponent<LicensItemScript>().imgs[j].enabled = true;
                go.GetComponent<LicensItemScript>().imgs[j].sprite = ImageScriptManager.instance.GetItemImage(LevelManagerScript.instance.licensItems[i].itemsInThisLicenses[j]);
            }
            go.GetComponent<LicensItemScript>().licensItemObj = LevelManagerScript.instance.licensItems[i];
            go.GetComponent<LicensItemScript>().price = LevelManagerScript.instance.licensItems[i].price;
            go.GetComponent<LicensItemScript>().lvlOpen = LevelManagerScript.instance.licensItems[i].lvlOpend;
            // Refresh must run after price, lvlOpen and the sprites are set, because it reads
            // them.
            go.GetComponent<LicensItemScript>().Refresh();
        }
    }

    void OnDisable()
    {
        foreach (Transform child in gridParent)
        {
            // Destroy takes effect at the end of the frame, so removing children while iterating
            // over gridParent does not skip any of them.
            Destroy(child.gameObject);
        }
    }

}
