/*
 * Keeps one process-wide table of protection codes with their level and group counts, and answers
 * count queries against it. It is created lazily through Instance on first use, and every caller
 * then shares the same list. GetLevelCount and GetGroupCount look a code up in that table and fall
 * back to 0 for unlisted codes. GetBusCount is separate from the table. It picks a bus count from
 * the scheme type of the given file data, overriding the file's own BusCount for certain
 * protections.
 */
using VALMELIX.Configuration;
using System.Collections.Generic;
using System.Linq;

namespace VALMELIX.Helpers
{
    public class ProtectionInfo
    {
        /// <summary>
        /// Backing field for the lazily created single instance; it stays null until Instance is
        /// first read.
        /// </summary>
        private static ProtectionInfo mInstance;
        /// <summary>
        /// Public setter lets callers replace or clear the table; the getters below tolerate a null
        /// list by returning 0.
        /// </summary>
        public List<ProtectionDescription> ProtectionLevel { get; set; }
        /// <summary>
        /// The first read creates the instance and every later read returns that same object; the
        /// private constructor means no other instance can be made from outside.
        /// </summary>
        public static ProtectionInfo Instance => mInstance ?? (mInstance = new ProtectionInfo());

        private ProtectionInfo()
        {
            // Each code must appear at most once here, because the lookups use SingleOrDefault and
            // would throw on a duplicate. For example, P81L is listed with 4 levels in 1 group,
            // while PPDRF has 1 level in 2 groups.
            ProtectionLevel = new List<ProtectionDescription>()
            {
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P50, LevelCount = 3, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P50N, LevelCount = 3, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P50BF, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P46, LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P67, LevelCount = 2, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P67N, LevelCount = 2, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P32P, LevelCount = 2, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P32Q, LevelCount = 2, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P27R, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P27, LevelCount = 3, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P59, LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P59N, LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P81H, LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P81L, LevelCount = 4, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P79, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P47, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P25, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P49, LevelCount = 3, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P87T, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P87M, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P37, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P48_51LR , LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P21, LevelCount = 3, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P40, LevelCount = 2, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P21FL, LevelCount = 3, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P66, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P50F , LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P27F, LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P59F , LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P59NF , LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P25F, LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.PPDRF, LevelCount = 1, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.PPDRSF, LevelCount = 1, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.PFiF, LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P47F, LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P37F, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.PSCBF , LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P81LF, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P32QF, LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P50NF, LevelCount = 2, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P67NF, LevelCount = 2, GroupCount = 2 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P59V , LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P59NV , LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P25V, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P50V , LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P25A, LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P50A, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P27A, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P59A, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.P59NA , LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.PCTS, LevelCount = 1, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.PVTS, LevelCount = 2, GroupCount = 1 },
                new ProtectionDescription() { ProtectionCode = ProtectionEnum.ASC, LevelCount = 1, GroupCount = 2 },
            };
        }

        /// <summary>
        /// Looks up the group count for a code; a code absent from the table, or a null table,
        /// gives 0.
        /// </summary>
        public int GetGroupCount(ProtectionEnum protection)
        {
            return ProtectionLevel?.SingleOrDefault(x => x.ProtectionCode == protection)?.GroupCount ?? 0;
        }

        /// <summary>
        /// Same lookup for levels: P27 gives 3, while a code not listed above, such as RNM, gives
        /// 0.
        /// </summary>
        public int GetLevelCount(ProtectionEnum protection)
        {
            return ProtectionLevel?.SingleOrDefault(x => x.ProtectionCode == protection)?.LevelCount ?? 0;
        }

        /// <summary>
        /// The scheme type decides whether a fixed bus count overrides the file's BusCount; any
        /// case that does not return falls through to fileData.BusCount.
        /// </summary>
        public int GetBusCount(ProtectionEnum protection, FileData fileData)
        {
            switch (fileData.Config.SchemeType.Value)
            {
                // For Rpa3 every protection uses one bus except PCTS and P87M, which keep the
                // file's BusCount.
                case SchemeTypeEnum.Rpa3:
                    if (protection != ProtectionEnum.PCTS && protection != ProtectionEnum.P87M)
                        return 1;
                    break;
                // For Fabt1 only P59V and RNM are forced to one bus; every other protection keeps
                // the file's BusCount.
                case SchemeTypeEnum.Fabt1:
                    if (protection == ProtectionEnum.P59V || protection == ProtectionEnum.RNM)
                        return 1;
                    break;
                // For Fabt2 the rule is inverted: all protections get two buses except the seven
                // listed, which keep the file's BusCount. For example, P21 gives 2 and P50A gives
                // fileData.BusCount.
                case SchemeTypeEnum.Fabt2:
                    if (!(protection == ProtectionEnum.PCTS || protection == ProtectionEnum.P50F || protection == ProtectionEnum.P37F || protection == ProtectionEnum.PPDRF || 
                        protection == ProtectionEnum.P50NF || protection == ProtectionEnum.P67NF || 
                        protection == ProtectionEnum.P50A))
                        return 2;
                    break;
            }

            // Reached for scheme types without a case above and for the exceptions inside each
            // case.
            return fileData.BusCount;
        }
    }
}
