/*
 * Describes one protection function by its code, its number of levels and its number of groups.
 */
using VALMELIX.Configuration;

namespace VALMELIX.Helpers
{
    public class ProtectionDescription
    {
        public ProtectionEnum ProtectionCode { get; set; }
        public int LevelCount { get; set; }
        public int GroupCount { get; set; }
        public ProtectionDescription() { }
    }
}
