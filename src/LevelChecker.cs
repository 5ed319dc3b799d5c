using TMPro;
using UnityEngine;

/// <summary>
/// Level-gate overlay that hides itself once the player reaches lvl.
/// </summary>
public class LevelChecker : MonoBehaviour
{
    public int lvl;
    [Header("Elemants")]
    public TMP_Text lvlText;
    // Start is called before the first frame update
    void Start()
    {
        lvlText.text = lvl.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        if (LevelManagerScript.instance != null)
        {
            if (LevelManagerScript.instance.GetLevel() >= lvl)
            {
                // Once inactive, Update stops, so it stays hidden even if the level later drops.
                transform.gameObject.SetActive(false);
            }
        }
    }
}
