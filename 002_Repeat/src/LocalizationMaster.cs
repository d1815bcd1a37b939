/*
 * Wraps the Unity Localization settings behind static state. Start waits for initialization,
 * records the selected locale and its index, then raises OnLocalesInitialized and OnLocaleChange.
 * Later changes all go through SetLocale, either by index, by cycling to the next locale or by
 * finding a given Locale, and each change raises OnLocaleChange.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Localization.Settings;
using UnityEngine.UIElements;

public class LocalizationMaster : MonoBehaviour
{
    public static UnityEngine.Localization.Locale currentLocale;

    public static UnityEvent OnLocaleChange;

    static int currentLocaleId = 0;

    public static UnityEvent OnLocalesInitialized;
    static bool localesInitialized;
    public static bool LocalesInitialized { get {return localesInitialized; } }

    void Awake()
    {
        // The static events are recreated here, so listeners must be added after this Awake or
        // they are dropped.
        OnLocaleChange = new UnityEvent();
        OnLocalesInitialized = new UnityEvent();
    }

    IEnumerator Start()
    {
        yield return LocalizationSettings.InitializationOperation;

        currentLocale = LocalizationSettings.SelectedLocale;
        // The index lets SetNextLocale cycle on from the locale chosen at startup.
        currentLocaleId = LocalizationSettings.AvailableLocales.Locales.IndexOf(currentLocale);

        yield return null;

        OnLocalesInitialized.Invoke();
        localesInitialized = true;
        Debug.Log("LocalizationMaster.cs: Localization initialized !");

        OnLocaleChange.Invoke();
    }

    public static void SetLocale(int index)
    {
        currentLocaleId = index;
        // index must lie within the available locales. The stored index, the stored locale and the
        // selection are all set before OnLocaleChange fires.
        currentLocale = LocalizationSettings.AvailableLocales.Locales[index];
        LocalizationSettings.SelectedLocale = currentLocale;
        Debug.Log("Locale changed! " + LocalizationSettings.SelectedLocale);
        OnLocaleChange.Invoke();
    }

    public static string GetTextForId(string id)
    {
        return LocalizationSettings.StringDatabase.GetLocalizedString(id);
    }

    static void SetNextLocale()
    {
        currentLocaleId++;

        // Wraps past the last locale, so with 3 locales index 2 becomes 0.
        if (currentLocaleId >= LocalizationSettings.AvailableLocales.Locales.Count)
        {
            currentLocaleId = 0;
        }

        SetLocale(currentLocaleId);
    }

    public static void ChangeLocaleFromMenu()
    {
        SetNextLocale();
    }

    public static void ChangeLocale(UnityEngine.Localization.Locale locale)
    {
        for (int i = 0; i < LocalizationSettings.AvailableLocales.Locales.Count; i++)
        {
            // Matches by reference against the available list. If nothing matches, it logs an
            // error and leaves the locale unchanged.
            if (locale == LocalizationSettings.AvailableLocales.Locales[i])
            {
                SetLocale(i);
                return;
            }
        }

        Debug.LogError("Attempted to change locale ( " + locale.name + " ) but it was not found ");
    }




    // Update is called once per frame
    void Update()
    {
    }
}
