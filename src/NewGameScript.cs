/*
 * Creates a new save from the name typed in the menu. PressCreate accepts the name when it has at
 * least 3 characters, matches no existing save and passes CheckIfNameIsGood. On acceptance it
 * points SaveLoadSystem at the new file path with status "NewGame" and loads the Game scene.
 * Otherwise it shows an error text picked by matching the selected locale's name.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Localization.Settings;

public class NewGameScript : MonoBehaviour
{
    [SerializeField] private GameObject newGame;
    public TMP_InputField nameInput;
    public TMP_Text errorText;

    public void PressCreate()
    {
        // The conditions short-circuit, so nameInput is null-checked before use. Length is counted
        // on the raw text while the file name is trimmed, so " ab" passes the length test and
        // saves as "ab.ox".
        if (nameInput != null && nameInput.text != null && nameInput.text.Length >= 3 && !CheckIfTheNameIsExist() && CheckIfNameIsGood())
        {
            // The path is the save folder plus the trimmed name plus ".ox"; the name "Shop1" gives
            // DirSave + "Shop1.ox".
            SaveLoadSystem.instance.currentFileWillOpenAndInteractWith = SaveLoadSystem.instance.DirSave + nameInput.text.Trim() + ".ox";
            SaveLoadSystem.instance.currentStatus = "NewGame";
            // Both fields are cleared before the scene load, so the form is empty if shown again.
            nameInput.text = "";
            errorText.text = "";
            LoppyManager.instance.LoadLevelBtn("Game");
        }
        else
        {
            // Language names are matched as substrings of the locale's text in this order; the
            // first match wins, and any other locale gets the last branch.
            if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("English"))
            {
                errorText.text = "The name must contain at least 3 letters and must not contain special symbols or words such as Steam!";
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Italian"))
            {
                errorText.text = "Il nome deve contenere almeno 3 lettere e non deve contenere simboli speciali o parole come Steam";
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Dutch"))
            {
                errorText.text = "De naam moet minimaal 3 letters bevatten en mag geen speciale symbolen of woorden zoals Steam bevatten";
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("French"))
            {
                errorText.text = "Le nom doit contenir au moins 3 lettres et ne doit pas contenir de symboles spéciaux ou de mots tels que Steam";
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("German"))
            {
                errorText.text = "Der Name muss mindestens 3 Buchstaben enthalten und darf keine Sonderzeichen oder Wörter wie Steam enthalten";
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Japanese"))
            {
                errorText.text = "名前は少なくとも3つの文字を含まなければならず、steamのような特殊記号や単語を含んではいけません。";
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Korean"))
            {
                errorText.text = "이름은 적어도 3자 이상이어야 하며, steam과 같은 특수 기호나 단어를 포함해서는 안 됩니다";
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Portuguese"))
            {
                errorText.text = "O nome deve conter pelo menos 3 letras e não deve conter símbolos especiais ou palavras como steam";
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Russian"))
            {
                errorText.text = "Имя должно содержать не менее 3 букв и не должно содержать специальных символов или слов, таких как Steam";
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Chinese"))
            {
                errorText.text = "名称必须至少包含3个字母，并且不能包含特殊符号或词语，如steam。";
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Spanish"))
            {
                errorText.text = "El nombre debe contener al menos 3 letras y no debe contener símbolos especiales ni palabras como steam";
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Turkish"))
            {
                errorText.text = "Ad en az 3 harf içermeli ve steam gibi özel semboller veya kelimeler içermemelidir";
            }
            else
            {
                errorText.text = "Steam ﻞﺜﻣ ﺕﺎﻤﻠﻛ ﻭﺃ ﺔﺻﺎﺧ ﺯﻮﻣﺭ ﻰﻠﻋ ﻱﻮﺘﺤﻳ ﻥﺃ ﺐﺠﻳ ﻻﻭ ﻑﺮﺣﺃ 3 ﻦﻋ ﻞﻘﻳ ﻻ ﺎﻣ ﻰﻠﻋ ﻢﺳﻻﺍ ﻱﻮﺘﺤﻳ ﻥﺃ ﺐﺠﻳ";
            }
        }
    }

    /// <summary>
    /// Returns true when any save's file name equals the typed name, both lowercased and trimmed.
    /// The file name is the text after the last "/" and before the first ".", so "saves/MyShop.ox"
    /// matches " myshop".
    /// </summary>
    private bool CheckIfTheNameIsExist()
    {
        string path = SaveLoadSystem.instance.DirSave;
        Debug.Log("path" + path);
        // CreateDirectory does nothing when the folder already exists, so this step only makes
        // sure the folder is present before the listing.
        if (!System.IO.File.Exists(path)) {
            System.IO.Directory.CreateDirectory(path);
        }

        foreach (var item in SaveLoadSystem.instance.GetAllFilesList()) {
            string[] nameSlice = item.Split("/");
            // Only the part before the first dot is compared, so "my.shop.ox" is compared as "my".
            if (nameSlice[nameSlice.Length - 1].Split(".")[0].ToLower().Trim().Equals(nameInput.text.ToLower().Trim())) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Rejects names holding any of # % ^ &amp; * @ " ! / \ or the word "steam" in any letter case;
    /// without the folder separators the save file stays inside the save folder.
    /// </summary>
    private bool CheckIfNameIsGood()
    {
        if (nameInput.text.Contains("#") || nameInput.text.Contains("%") || nameInput.text.Contains("^") || nameInput.text.Contains("&") || nameInput.text.Contains("*") || nameInput.text.Contains("@") || nameInput.text.Contains("\"") || nameInput.text.Contains("!") || nameInput.text.Contains("/") || nameInput.text.Contains("\\") || nameInput.text.ToLower().Contains("steam"))
        {
            return false;
        }
        return true;
    }

    public void CloseNewGame()
    {
        newGame.SetActive(false);
    }
}
