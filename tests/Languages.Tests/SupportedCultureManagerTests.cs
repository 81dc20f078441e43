using System.Globalization;
using System.Linq;
using LanguageHelper;
using Xunit;

namespace Languages.Tests
{
    public class SupportedCultureManagerTests
    {
        [Fact]
        public void LanguagesDllOffersRussianAndEnglishTexts()
        {
            using (SupportedCultureManager manager = new SupportedCultureManager())
            {
                SupportedCultureInfo ru = manager.SupportedCultures.Single(c => c.Culture.Name == "ru-RU");
                SupportedCultureInfo en = manager.SupportedCultures.Single(c => c.Culture.Name == "en-US");
                Assert.Equal(2, manager.SupportedCultures.Count);
                Assert.NotNull(manager.DefaultCulture);

                Assert.Equal("ru-RU", ru.GetString("CultureName", ru.Culture));
                Assert.Equal("Показать экран электромнемосхемы", ru.GetString("STATUS_SHOW_MNEMO", ru.Culture));
                Assert.Equal("Not used variable \"{0}\"!", en.GetString("UnusedVariableWarning", en.Culture));
                Assert.Null(en.GetString("NoSuchTextName", en.Culture));
            }
        }

        [Fact]
        public void DefaultCultureIsTheCurrentOneElseEnglish()
        {
            CultureInfo saved = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
                using (SupportedCultureManager manager = new SupportedCultureManager())
                {
                    Assert.Equal("ru-RU", manager.DefaultCulture.Culture.Name);
                }

                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                using (SupportedCultureManager manager = new SupportedCultureManager())
                {
                    Assert.Equal("en-US", manager.DefaultCulture.Culture.Name);
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }

        [Fact]
        public void LedDefaultTextsAreOneLine()
        {
            // Надписи светодиодов по умолчанию пишутся в строку файла конфигурации ([Led])
            string[] schemes = { "Rpa1", "Rpa2", "Rpa3", "Rpa4", "Rpa5", "Fabt1", "Fabt2", "Fabt3", "Abt2" };
            using (SupportedCultureManager manager = new SupportedCultureManager())
            {
                foreach (SupportedCultureInfo culture in manager.SupportedCultures)
                {
                    foreach (string scheme in schemes)
                    {
                        for (int i = 1; i <= 16; i++)
                        {
                            string text = culture.GetString($"LedMessage{i}_{scheme}Text", culture.Culture) ?? string.Empty;
                            Assert.False(text.Contains('\n') || text.Contains('\r'), $"{culture.Culture.Name} LedMessage{i}_{scheme}Text");
                        }
                    }
                }
            }
        }

        [Fact]
        public void MissingLanguagesFileOffersNoCulture()
        {
            using (SupportedCultureManager manager = new SupportedCultureManager("NoSuchLanguages.dll"))
            {
                Assert.Empty(manager.SupportedCultures);
                Assert.Null(manager.DefaultCulture);
            }
        }
    }
}
