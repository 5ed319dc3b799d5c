/*
 * Keeps the player's balance in a single scene-wide instance, starting at 200, and writes it to
 * the PlayerUI money text after every change. Adding with sound, and every successful subtraction,
 * spawns a floating amount label under PlayerUI's marker. A subtraction larger than the balance
 * leaves it untouched, shows a toast and returns false.
 */
using UnityEngine;

public class MoneyManager : MonoBehaviour
{

    public static MoneyManager instance;

    float phls = 200f;

    public AudioClip cashSound;

    AudioSource audioSource;

    void Awake()
    {
        // Makes this the only instance that can access the script!
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            // A second copy removes its whole GameObject, so the first instance keeps the balance.
            Destroy(this.gameObject);
            return;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        RefreshMoneyCanvas();
        // audioSource is set only here, so playing sound needs Start to have run.
        audioSource = GetComponent<AudioSource>();
    }

    public void AddMoney(float amount, bool withSound = true)
    {
        phls += amount;
        if(withSound)
        {
            GameObject clone = Instantiate(PlayerUI.instance.MoneyNavigatPrefab, PlayerUI.instance.positionOfNavigatMoney.transform.position, Quaternion.identity, PlayerUI.instance.positionOfNavigatMoney.transform); // Срандомить позицию по Y
            // The integer Random.Range excludes its upper bound, so the label shifts vertically by
            // -100 to 49.
            clone.transform.position = new Vector3(clone.transform.position.x, clone.transform.position.y + Random.Range(-100, 50), 0f);
            clone.GetComponent<NavigatMoneyScript>().money.text = string.Format("{0:0.0}", amount) + "+";
            clone.GetComponent<NavigatMoneyScript>().StartAnim(Random.Range(-370, -220));
        }

        RefreshMoneyCanvas();
        if(withSound)
        {
            audioSource.clip = cashSound;
            audioSource.Play();
        }
    }

    public bool SubMoney(float amount, bool withSound = true)
    {
        // An equal amount passes, so spending 200 of 200 leaves 0.
        if(phls >= amount)
        {
            phls -= amount;
            GameObject clone = Instantiate(PlayerUI.instance.MoneyNavigatPrefab, PlayerUI.instance.positionOfNavigatMoney.transform.position, Quaternion.identity, PlayerUI.instance.positionOfNavigatMoney.transform); // Срандомить позицию по Y
            clone.transform.position = new Vector3(clone.transform.position.x, clone.transform.position.y + Random.Range(-100, 50), 0f);
            clone.GetComponent<NavigatMoneyScript>().money.text = string.Format("{0:0.0}", amount) + "-";
            clone.GetComponent<NavigatMoneyScript>().StartAnim(Random.Range(-370, -220));

            RefreshMoneyCanvas();
            if (withSound)
            {
                audioSource.clip = cashSound;
                audioSource.Play();
            }
            return true;
        }
        else
        {
            ToastManager.instance.RunToast("Not enough money");
        }
        return false;
    }
    public void RefreshMoneyCanvas()
    {
        // Shows one decimal place, so 12.34 appears as 12.3.
        PlayerUI.instance.moneyText.text = string.Format("{0:0.0}", phls);
    }

    public void SetMoney(float amount)
    {
        // Replaces the balance directly, with no label or sound.
        phls = amount;
        RefreshMoneyCanvas();
    }

    public float GetMoney()
    {
        return phls;
    }
}
