// Stand-in for Unity Localization: locales and string tables read from Resources/Localization data files (LocalizationSettings.json lists the locale codes, <code>.json holds each one's table).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Localization.Settings;
using UnityEngine.Localization.Tables;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace UnityEngine.Localization
{
    [Serializable]
    public struct LocaleIdentifier
    {
        [SerializeField] string m_Code;
        public LocaleIdentifier(string code) { m_Code = code; }
        public string Code => m_Code;
        public static implicit operator LocaleIdentifier(string code) => new LocaleIdentifier(code);
        public override string ToString() => m_Code;
    }

    public class Locale : ScriptableObject
    {
        [SerializeField] LocaleIdentifier m_Identifier;
        [SerializeField] string m_LocaleName;
        public LocaleIdentifier Identifier { get => m_Identifier; set => m_Identifier = value; }
        public string LocaleName { get => m_LocaleName; set => m_LocaleName = value; }
        public static Locale CreateLocale(string code)
        {
            var l = CreateInstance<Locale>();
            l.m_Identifier = new LocaleIdentifier(code);
            l.m_LocaleName = l.name = code;
            return l;
        }
        public override string ToString() => LocaleName;
    }

    [Serializable]
    public class LocalizedString
    {
        public delegate void ChangeHandler(string value);
        [SerializeField] string m_TableReference = "", m_TableEntryReference = "";
        ChangeHandler handlers;
        public LocalizedString() { }
        public LocalizedString(string tableReference, string entryReference) { m_TableReference = tableReference; m_TableEntryReference = entryReference; }
        public string TableReference { get => m_TableReference; set { m_TableReference = value; RefreshString(); } }

        public string GetLocalizedString() => string.IsNullOrEmpty(m_TableReference)
            ? LocalizationSettings.StringDatabase.GetLocalizedString(m_TableEntryReference)
            : LocalizationSettings.StringDatabase.GetLocalizedString(m_TableReference, m_TableEntryReference);

        // A new subscriber gets the string at once, and every subscriber again when the locale changes.
        public event ChangeHandler StringChanged
        {
            add
            {
                if (handlers == null) LocalizationSettings.SelectedLocaleChanged += LocaleChanged;
                handlers += value;
                value(GetLocalizedString());
            }
            remove
            {
                handlers -= value;
                if (handlers == null) LocalizationSettings.SelectedLocaleChanged -= LocaleChanged;
            }
        }
        void LocaleChanged(Locale _) => RefreshString();
        public bool RefreshString() { if (handlers == null) return false; handlers(GetLocalizedString()); return true; }
        public override string ToString() => $"{m_TableReference}/{m_TableEntryReference}";
    }

    /// <summary>
    /// Here the class holds only its table name, whereas Unity Localization's also loads the table
    /// through GetTable and raises TableChanged.
    /// </summary>
    [Serializable] public class LocalizedStringTable { [SerializeField] string m_TableReference = ""; public string TableReference { get => m_TableReference; set => m_TableReference = value; } }
    [Serializable] public class LocalizedAssetTable { [SerializeField] string m_TableReference = ""; public string TableReference { get => m_TableReference; set => m_TableReference = value; } }
}

namespace UnityEngine.Localization.Tables
{
    [Serializable] public class StringTableEntry { public string key, value; }

    // One locale's strings, as its data file holds them.
    public class StringTable : ScriptableObject
    {
        public string localeCode, localeName;
        public List<StringTableEntry> entries = new List<StringTableEntry>();
    }
}

namespace UnityEngine.Localization.Settings
{
    public class LocalesProvider
    {
        public List<Locale> Locales { get; } = new List<Locale>();
        public Locale GetLocale(LocaleIdentifier id) => Locales.FirstOrDefault(l => l.Identifier.Code == id.Code);
    }

    public class LocalizedStringDatabase
    {
        internal readonly Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>();
        public string DefaultTable { get; set; }
        public string NoTranslationFoundMessage { get; set; } = "No translation found for '{key}' in {table}";

        public string GetLocalizedString(string tableEntryReference) => GetLocalizedString(DefaultTable, tableEntryReference);
        public string GetLocalizedString(string tableReference, string tableEntryReference, Locale locale = null)
        {
            locale ??= LocalizationSettings.SelectedLocale;
            // This stub keeps one table per locale, so only the default table's name finds
            // strings, whereas Unity Localization loads whichever table is named. Any other table
            // name, a missing locale or a missing key gives NoTranslationFoundMessage with the key
            // and table filled in.
            if (locale != null && tableReference == DefaultTable && tables.TryGetValue(locale.Identifier.Code, out var t) && t.TryGetValue(tableEntryReference ?? "", out var s))
                return s;
            return NoTranslationFoundMessage.Replace("{key}", tableEntryReference).Replace("{table}", tableReference);
        }
    }

    public class LocalizationSettings : ScriptableObject
    {
        const string SettingsPath = "Localization/LocalizationSettings", SelectedKey = "selected-locale";
        [SerializeField] List<string> m_Locales = new List<string>();
        [SerializeField] string m_DefaultTable = "";

        static LocalizationSettings instance;
        static LocalesProvider locales;
        static LocalizedStringDatabase strings;
        static Locale selected;

        public static LocalizationSettings Instance { get { if (instance == null) Load(); return instance; } }
        /// <summary>
        /// The settings are read at once and wrapped in a handle that is already done, whereas
        /// Unity Localization initializes asynchronously.
        /// </summary>
        public static AsyncOperationHandle<LocalizationSettings> InitializationOperation => new AsyncOperationHandle<LocalizationSettings>(Instance);
        public static LocalesProvider AvailableLocales { get { _ = Instance; return locales; } }
        public static LocalizedStringDatabase StringDatabase { get { _ = Instance; return strings; } }
        public static event Action<Locale> SelectedLocaleChanged;

        // The choice is kept in PlayerPrefs, as the player-prefs locale selector does.
        public static Locale SelectedLocale
        {
            get { _ = Instance; return selected; }
            set
            {
                _ = Instance;
                if (selected == value) return;
                selected = value;
                if (value != null) PlayerPrefs.SetString(SelectedKey, value.Identifier.Code);
                SelectedLocaleChanged?.Invoke(value);
            }
        }

        static void Load()
        {
            instance = Resources.Load<LocalizationSettings>(SettingsPath);
            if (instance == null) instance = CreateInstance<LocalizationSettings>();
            locales = new LocalesProvider();
            strings = new LocalizedStringDatabase { DefaultTable = instance.m_DefaultTable };
            foreach (var code in instance.m_Locales)
            {
                var table = Resources.Load<StringTable>("Localization/" + code);
                if (table == null) { Debug.LogWarning("Localization: no string table for locale " + code); continue; }
                var locale = Locale.CreateLocale(code);
                locale.LocaleName = locale.name = string.IsNullOrEmpty(table.localeName) ? code : table.localeName;
                locales.Locales.Add(locale);
                strings.tables[code] = table.entries.GroupBy(e => e.key).ToDictionary(g => g.Key, g => g.Last().value);
            }
            // With no saved choice, this stub falls back to the first loaded locale, whereas Unity
            // Localization asks its startup selectors, such as the system language.
            selected = locales.GetLocale(PlayerPrefs.GetString(SelectedKey, "")) ?? locales.Locales.FirstOrDefault();
        }

        internal static void Reset() { instance = null; selected = null; SelectedLocaleChanged = null; }
    }
}

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    public enum AsyncOperationStatus { None, Succeeded, Failed }

    // The stand-in loads its data at once, so a handle is already done; as an IEnumerator a coroutine can yield it.
    public struct AsyncOperationHandle<TObject> : IEnumerator
    {
        public AsyncOperationHandle(TObject result) { Result = result; }
        public TObject Result { get; }
        public AsyncOperationStatus Status => AsyncOperationStatus.Succeeded;
        public event Action<AsyncOperationHandle<TObject>> Completed { add => value?.Invoke(this); remove { } }
        object IEnumerator.Current => null;
        bool IEnumerator.MoveNext() => false;
        void IEnumerator.Reset() { }
    }
}
