// Stand-in for Unity's Localization package: the available locales, the selected one and the
// initialisation that the scripts wait for. The list of locales is the game's own setting; the
// host fills it.
using System.Collections.Generic;

namespace UnityEngine.Localization
{
    public class Locale : Object
    {
        public string LocaleName { get; }
        public string Code { get; }

        public Locale(string localeName, string code)
        {
            LocaleName = localeName;
            Code = code;
            name = localeName + " (" + code + ")";
        }

        /// <summary>The English name and the code, e.g. "English (en)".</summary>
        public override string ToString() => LocaleName + " (" + Code + ")";
    }
}

namespace UnityEngine.Localization.Settings
{
    public interface ILocalesProvider
    {
        List<Locale> Locales { get; }
    }

    public class LocalesProvider : ILocalesProvider
    {
        public List<Locale> Locales { get; } = new List<Locale>();
    }

    public class LocalizationSettings
    {
        static readonly LocalesProvider provider = new LocalesProvider();
        static Locale selected;

        public static LocalizationSettings Instance { get; } = new LocalizationSettings();

        public static ILocalesProvider AvailableLocales => provider;

        public static AsyncOperation InitializationOperation { get; } = new AsyncOperation { isDone = true, progress = 1f };

        /// <summary>The chosen locale; the first available one until one is chosen.</summary>
        public static Locale SelectedLocale
        {
            get => selected ?? (provider.Locales.Count > 0 ? provider.Locales[0] : null);
            set => selected = value;
        }

        public Locale GetSelectedLocale() => SelectedLocale;
    }
}
