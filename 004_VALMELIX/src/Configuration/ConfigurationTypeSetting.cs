/*
 * Converts between an application type and scheme pair and a single 1-based number, using each
 * pair's position in a fixed table. The two-argument GetSchemeType encodes a pair, while
 * GetApplicationType and the one-argument GetSchemeType decode a number.
 */
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public class ConfigurationTypeSetting
    {
        /// <summary>
        /// Table order defines the stored numbers (first entry is 1, eighth is 8), so reordering
        /// entries changes the meaning of saved files.
        /// </summary>
        private static readonly ConfigurationType[] mConfigurationType = new ConfigurationType[]
        {
            new ConfigurationType() { ApplicationType = ApplicationTypeEnum.Rpa, SchemeType = SchemeTypeEnum.Option1 },
            new ConfigurationType() { ApplicationType = ApplicationTypeEnum.Fabt, SchemeType = SchemeTypeEnum.Option1 },
            new ConfigurationType() { ApplicationType = ApplicationTypeEnum.Fabt, SchemeType = SchemeTypeEnum.Option2 },
            new ConfigurationType() { ApplicationType = ApplicationTypeEnum.Fabt, SchemeType = SchemeTypeEnum.Option3 },
            new ConfigurationType() { ApplicationType = ApplicationTypeEnum.Rpa, SchemeType = SchemeTypeEnum.Option2 },
            new ConfigurationType() { ApplicationType = ApplicationTypeEnum.Rpa, SchemeType = SchemeTypeEnum.Option3 },
            new ConfigurationType() { ApplicationType = ApplicationTypeEnum.Rpa, SchemeType = SchemeTypeEnum.Option4 },
            new ConfigurationType() { ApplicationType = ApplicationTypeEnum.Rpa, SchemeType = SchemeTypeEnum.Option5 }
        };

        public static int GetSchemeType(ApplicationTypeEnum applicationType, SchemeTypeEnum schemeType)
        {
            // FindIndex returns -1 when no entry matches, so an unknown pair yields 0. Fabt with
            // Option3 sits at index 3 and yields 4.
            return 1 + System.Array.FindIndex(mConfigurationType, g => g.ApplicationType == applicationType && g.SchemeType == schemeType);
        }

        public static ApplicationTypeEnum GetApplicationType(int number)
        {
            // The number must be 1..8; 0 or anything larger throws IndexOutOfRangeException. For
            // example, 5 gives Rpa.
            return mConfigurationType[number - 1].ApplicationType;
        }

        public static SchemeTypeEnum GetSchemeType(int number)
        {
            return mConfigurationType[number - 1].SchemeType;
        }
    }
}
