using LanguageHelper;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Язык интерфейса из Languages.dll
    /// </summary>
    public class LanguageInfo
    {
        public SupportedCultureInfo SupportedCulture { get; }

        public LanguageInfo(SupportedCultureInfo supportedCulture)
        {
            SupportedCulture = supportedCulture;
        }
    }
}
