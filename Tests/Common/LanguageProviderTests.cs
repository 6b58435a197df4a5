/*
 * Checks that texts and errors are read from the resources by key. It also checks that
 * ChangeLanguage switches the UI culture, saves a valid choice to the app settings and falls back
 * to the default language for a name that is not a culture.
 */
using System.Configuration;
using System.Globalization;
using Common;
using Common.Configuration;
using Common.Language;
using Xunit;

namespace Tests.Common
{
    public class LanguageProviderTests
    {
        [Fact]
        public void TextsComeFromTheResourcesAndMissingKeysAreMarked()
        {
            Assert.Equal("Accept liability", LanguageProvider.Get("AcceptLiability"));
            Assert.Equal("Anchor N error", LanguageProvider.GetError("AnchorNError"));
            // A missing key yields its name prefixed with "KEY:" in both lookups, instead of an
            // empty string or an exception.
            Assert.Equal("KEY:NoSuchKey", LanguageProvider.Get("NoSuchKey"));
            Assert.Equal("KEY:NoSuchKey", LanguageProvider.GetError("NoSuchKey"));
        }

        [Fact]
        public void ChangeLanguageSetsTheCultureAndSavesOnlyARealOne()
        {
            var culture = CultureInfo.CurrentCulture;

            LanguageProvider.ChangeLanguage("fr-FR");
            Assert.Equal("fr-FR", LanguageProvider.GetCurrentLanguage());
            Assert.Equal("fr", LanguageProvider.GetCurrentLanguageISO());
            Assert.Equal("fr-FR", CultureInfo.CurrentUICulture.Name);
            // Only the UI culture changes; number and date formatting keep the earlier culture.
            Assert.Equal(culture, CultureInfo.CurrentCulture);
            Assert.Equal("fr-FR", ConfigurationManager.AppSettings[ConfigConstants.Language]);
            Assert.Equal("Accept liability", LanguageProvider.Get("AcceptLiability"));

            LanguageProvider.ChangeLanguage("en-GB");
            Assert.Equal("en-GB", ConfigurationManager.AppSettings[ConfigConstants.Language]);

            // The invalid name switches back to the default language but leaves the saved setting
            // at the last valid value, "en-GB".
            LanguageProvider.ChangeLanguage("not a culture");
            Assert.Equal(Constants.DefaultLanguageValue, LanguageProvider.GetCurrentLanguage());
            Assert.Equal("en", LanguageProvider.GetCurrentLanguageISO());
            Assert.Equal("en-GB", ConfigurationManager.AppSettings[ConfigConstants.Language]);
        }
    }
}
