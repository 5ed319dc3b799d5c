/*
 * A license record holding item ids, a price, a level and a name; the constructor stores the given
 * list object itself, so later changes to that list show here.
 */
using System.Collections.Generic;
using UnityEngine;

public class LicensItem
{
    public string licensName;
    public List<string> itemsInThisLicenses = new List<string>();
    public float price;

    public int lvlOpend;

    public LicensItem(List<string> itemsNamesAndId, float price, int lvlOpend, string licensName)
    {
        this.licensName = licensName;
        itemsInThisLicenses = itemsNamesAndId;
        this.price = price;
        this.lvlOpend = lvlOpend;
    }

    public string GetLicensName()
    {
        return licensName;
    }
}
