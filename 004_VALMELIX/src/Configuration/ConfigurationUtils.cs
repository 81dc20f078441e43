/*
 * Static tables and rules tying terminal types, schemes, application categories and system bus
 * counts together. One table lists the schemes each terminal type allows and a private one maps
 * each scheme to its application category. Bus counts come from fixed values per scheme, except
 * Fabt2, whose count depends on two entries of the extra-bus list. GetMaxBusCount reuses
 * GetBusCount and differs only for Fabt2. Nothing holds per-instance state: all members are
 * static.
 */
using VALMELIX.Helpers;
using System.Collections.Generic;

namespace VALMELIX.Configuration
{
    public class ConfigurationUtils
    {
        #region Attributes

        /// <summary>
        /// Словарь типов терминала и параллельно использующихся схем
        /// </summary>
        public static Dictionary<TerminalTypeEnum, List<SchemeTypeEnum>> TypeDictionary
            = new Dictionary<TerminalTypeEnum, List<SchemeTypeEnum>>()
            {
                { TerminalTypeEnum.Type50,  new List<SchemeTypeEnum>(){SchemeTypeEnum.Rpa1} },
                { TerminalTypeEnum.Type100, new List<SchemeTypeEnum>(){SchemeTypeEnum.Rpa1, SchemeTypeEnum.Rpa4, SchemeTypeEnum.Rpa5, SchemeTypeEnum.Abt2 } },
                { TerminalTypeEnum.Type200,  new List<SchemeTypeEnum>(){SchemeTypeEnum.Rpa1, SchemeTypeEnum.Rpa2, SchemeTypeEnum.Rpa3, SchemeTypeEnum.Rpa4, SchemeTypeEnum.Rpa5, SchemeTypeEnum.Fabt1, SchemeTypeEnum.Fabt2, SchemeTypeEnum.Abt2} },
                { TerminalTypeEnum.Type300, new List<SchemeTypeEnum>(){SchemeTypeEnum.Fabt2} }
            };

        /// <summary>
        /// Словарь, определяющий общий тип применения устройства
        /// </summary>
        private static readonly Dictionary<SchemeTypeEnum, ApplicationTypeEnum> mConfigurationType
            = new Dictionary<SchemeTypeEnum, ApplicationTypeEnum>()
            {
                { SchemeTypeEnum.Undefined, ApplicationTypeEnum.Undefined },
                { SchemeTypeEnum.Rpa1,      ApplicationTypeEnum.Rpa },
                { SchemeTypeEnum.Fabt1,     ApplicationTypeEnum.Fabt },
                { SchemeTypeEnum.Fabt2,     ApplicationTypeEnum.Fabt },
                { SchemeTypeEnum.Fabt3,     ApplicationTypeEnum.Fabt },
                { SchemeTypeEnum.Rpa2,      ApplicationTypeEnum.Rpa },
                { SchemeTypeEnum.Rpa3,      ApplicationTypeEnum.Rpa },
                { SchemeTypeEnum.Rpa4,      ApplicationTypeEnum.Rpa },
                { SchemeTypeEnum.Rpa5,      ApplicationTypeEnum.Rpa },
                { SchemeTypeEnum.Abt1,      ApplicationTypeEnum.Abt },
                { SchemeTypeEnum.Abt2,      ApplicationTypeEnum.Abt },
                { SchemeTypeEnum.Abt3,      ApplicationTypeEnum.Abt }
            };

        #endregion

        #region Methods

        /// <summary>
        /// Определение типа применения устройства по выбранной схеме
        /// </summary>
        /// <param name="schemeType">тип схемы</param>
        /// <returns>тип применения выбранной схемы</returns>
        public static ApplicationTypeEnum GetApplicationType(SchemeTypeEnum schemeType)
            => mConfigurationType[schemeType];

        /// <summary>
        /// Определяем, сколько будет системных шин в выбранной схеме
        /// </summary>
        /// <param name="schemeType">тип схемы</param>
        /// <param name="IFBCount">кол-во доп.шин в схеме</param>
        /// <returns>кол-во системных шин в схеме</returns>
        public static int GetBusCount(SchemeTypeEnum schemeType,
           List<ParamInt> IFBCount)
        {
            // Rpa1, Rpa4 and Rpa5 have one bus; IFBCount is not read on this path, so it may be
            // null here.
            if (schemeType == SchemeTypeEnum.Rpa1 ||
                schemeType == SchemeTypeEnum.Rpa4 ||
                schemeType == SchemeTypeEnum.Rpa5)
            {
                return 1;
            }
            else if (schemeType == SchemeTypeEnum.Rpa2 ||
                schemeType == SchemeTypeEnum.Rpa3 ||
                schemeType == SchemeTypeEnum.Fabt1 ||
                schemeType == SchemeTypeEnum.Abt2)
            {
                // IFBCount is ignored here too.
                return 2;
            }
            else if (schemeType == SchemeTypeEnum.Fabt2)
            {
                // Each of the first two entries adds 2 buses if its value exceeds 1, else 1. For
                // example, values 3 and 1 give 2 + 1 = 3, so the result always lies between 2 and
                // 4. The list must hold at least two entries, or the indexer throws
                // ArgumentOutOfRangeException.
                return (IFBCount[0].Value > 1 ? 2 : 1) + (IFBCount[1].Value > 1 ? 2 : 1);
            }
            else
            {
                // Every scheme not named above falls through to 3, including Undefined, Fabt3,
                // Abt1 and Abt3.
                return 3;
            }
        }

        /// <summary>
        /// Определяем максимальное количество системных шин в выбранной схеме
        /// </summary>
        /// <param name="schemeType">тип схемы</param>
        /// <param name="IFBCount">кол-во доп.шин в схеме</param>
        /// <returns>максимальное кол-во системных шин в схеме</returns>
        public static int GetMaxBusCount(SchemeTypeEnum schemeType,
           List<ParamInt> IFBCount)
        {
            if (schemeType == SchemeTypeEnum.Fabt2)
            {
                // 4 is the ceiling of the Fabt2 range in GetBusCount, returned without reading
                // IFBCount.
                return 4;
            }
            else
            {
                // For every scheme other than Fabt2 the maximum equals the current count, so
                // IFBCount must meet the same needs as in GetBusCount.
                return GetBusCount(schemeType, IFBCount);
            }
        }

        #endregion
    }
}
