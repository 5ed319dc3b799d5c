/*
 * Switches the in-game computer screen between ten pages. Each public Open method first hides
 * every page through ClosePages and then shows its own page, so after any Open call exactly one of
 * these pages is active.
 */
using UnityEngine;

public class ComputerMonitorManager : MonoBehaviour
{
    /// <summary>
    /// Every page field must be assigned. An unassigned one makes SetActive throw inside
    /// ClosePages, so each Open method would stop before showing its page.
    /// </summary>
    [SerializeField] private GameObject HomePage;
    [SerializeField] private GameObject ItemsPage;
    [SerializeField] private GameObject CartPage;
    [SerializeField] private GameObject UpgradePage;
    [SerializeField] private GameObject LicensesPage;
    [SerializeField] private GameObject BankPage;
    [SerializeField] private GameObject EmployeePage;
    [SerializeField] private GameObject StoreRatingPage;
    [SerializeField] private GameObject StoreCustomizePage;
    [SerializeField] private GameObject AdsPage;
    public void OpenHomePage()
    {
        ClosePages();
        HomePage.SetActive(true);
    }
    public void OpenItemsPage()
    {
        ClosePages();
        ItemsPage.SetActive(true);
    }

    public void OpenCartPage()
    {
        ClosePages();
        CartPage.SetActive(true);
    }
    public void OpenUpgradePage()
    {
        ClosePages();
        UpgradePage.SetActive(true);
    }

    public void OpenLicensesPage()
    {
        ClosePages();
        LicensesPage.SetActive(true);
    }
    public void OpenBankPage()
    {
        ClosePages();
        BankPage.SetActive(true);
    }
    public void OpenStoreRatingPage()
    {
        ClosePages();
        StoreRatingPage.SetActive(true);
    }

    public void OpenEmployeePage()
    {
        ClosePages();
        EmployeePage.SetActive(true);
    }

    public void OpenStoreCustomizePage()
    {
        ClosePages();
        StoreCustomizePage.SetActive(true);
    }

    public void OpenAdsPage()
    {
        ClosePages();
        AdsPage.SetActive(true);
    }
    /// <summary>
    /// Must name every page field. A page left out here would stay visible next to the newly opened
    /// one. The order of the calls does not matter.
    /// </summary>
    private void ClosePages()
    {
        HomePage.SetActive(false);
        ItemsPage.SetActive(false);
        UpgradePage.SetActive(false);
        CartPage.SetActive(false);
        LicensesPage.SetActive(false);
        BankPage.SetActive(false);
        StoreRatingPage.SetActive(false);
        EmployeePage.SetActive(false);
        StoreCustomizePage.SetActive(false);
        AdsPage.SetActive(false);
    }
}
