/*
 * Reads localized strings from the WPFLocalizeExtension dictionaries and switches the UI language.
 * Lookup keys use the assembly:dictionary:key form, with the Resources assembly and either the
 * Translations or the Errors dictionary. ChangeLanguage sets the dictionary culture and the
 * thread's UI culture and stores the choice in configuration, so later lookups and
 * GetCurrentLanguage reflect it.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using WPFLocalizeExtension.Engine;
using WPFLocalizeExtension.Extensions;
using NLog;
using Common.Configuration;
using System.Globalization;

namespace Common.Language
{
    public static class LanguageProvider
    {
        /// <summary>
        /// This overload has no fallback, so a missing key gives back whatever GetLocalizedValue
        /// returns.
        /// </summary>
        public static T Get<T>(string key)
        {
            return LocExtension.GetLocalizedValue<T>($"Resources:Translations:{key}");
        }

        public static string GetError(string key)
        {
            var value = LocExtension.GetLocalizedValue<string>($"Resources:Errors:{key}");
            // A missing key gives the visible text "KEY:" followed by the key, instead of null.
            return value ?? $"KEY:{key}";
        }

        public static string Get(string key)
        {
            var value = LocExtension.GetLocalizedValue<string>($"Resources:Translations:{key}");
            return value ?? $"KEY:{key}";
        }

        public static void ChangeLanguage(string language)
        {
            // Saved before any change so the formatting culture can be put back: only the UI
            // language follows the choice, while number and date formatting stay on the earlier
            // culture.
            var defaultCultureInfo = CultureInfo.CurrentCulture;
            try
            {
                // An unknown culture name throws CultureNotFoundException, which is an
                // ArgumentException, so control goes to the en-US fallback.
                var cultureInfo = new CultureInfo(language, true);
                LocalizeDictionary.Instance.SetCurrentThreadCulture = true;
                LocalizeDictionary.Instance.Culture = cultureInfo;
                Thread.CurrentThread.CurrentUICulture = cultureInfo;
                Thread.CurrentThread.CurrentCulture = defaultCultureInfo;
                // The language is saved only after the culture is applied. The fallback path saves
                // nothing, so the stored value stays as it was.
                ConfigurationHandler.SaveConfigValue(ConfigConstants.Language, language);
            }
            catch (ArgumentException)
            {
                var cultureInfo = new CultureInfo(Constants.DefaultLanguageValue);
                LocalizeDictionary.Instance.SetCurrentThreadCulture = true;
                LocalizeDictionary.Instance.Culture = cultureInfo;
                Thread.CurrentThread.CurrentUICulture = cultureInfo;
                Thread.CurrentThread.CurrentCulture = defaultCultureInfo;
            }
        }

        public static string GetCurrentLanguage()
        {
            string culture = LocalizeDictionary.Instance.Culture.Name;
            // The invariant culture has an empty name, and that case is reported as en-US.
            if (string.IsNullOrEmpty(culture))
            {
                return Constants.DefaultLanguageValue;
            }

            return culture;
        }

        public static string GetCurrentLanguageISO()
        {
            // There is no fallback here, so the invariant culture gives "iv".
            return LocalizeDictionary.Instance.Culture.TwoLetterISOLanguageName;
        }
    }
}
