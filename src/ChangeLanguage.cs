using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Localization.Settings;

public class ChangeLanguage : MonoBehaviour
{
    public TMP_Dropdown dropdown;

    // Start is called before the first frame update
    private IEnumerator Start()
    {
        // The saved locale and the option list below are only read once localization has finished
        // initializing and loaded its locale list.
        yield return LocalizationSettings.InitializationOperation;
        // An out-of-range saved index throws here, and the empty catch lets the default locale
        // stand instead of stopping the coroutine.
        try
        {
            int index = PlayerPrefs.GetInt("LangIndex", 1);
            LocalizationSettings.SelectedLocale = LocalizationSettings.AvailableLocales.Locales[index];
        }
        catch
        {
        }

        int selected = 0;
        var options = new List<TMP_Dropdown.OptionData>();
        for(int i = 0; i < LocalizationSettings.AvailableLocales.Locales.Count; i++)
        {
            var loc = LocalizationSettings.AvailableLocales.Locales[i];
            if(LocalizationSettings.SelectedLocale == loc)
            {
                selected = i;
            }
            options.Add(new TMP_Dropdown.OptionData(loc.name));
        }
        dropdown.options = options;
        // This is assigned before the listener is added, so showing the current locale neither
        // re-selects it nor writes it back to PlayerPrefs.
        dropdown.value = selected;
        dropdown.onValueChanged.AddListener(LocaleSelected);
    }

    /// <summary>
    /// The dropdown index is also the position in AvailableLocales, so the stored value only stays
    /// valid while the locale order does not change.
    /// </summary>
    static void LocaleSelected(int index)
    {
        LocalizationSettings.SelectedLocale = LocalizationSettings.AvailableLocales.Locales[index];
        PlayerPrefs.SetInt("LangIndex", index);
    }
}
