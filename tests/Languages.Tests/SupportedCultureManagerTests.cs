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
    }
}
