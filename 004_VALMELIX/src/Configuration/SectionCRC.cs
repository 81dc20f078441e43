/*
 * Defines the "CRC" configuration section, which holds one hexadecimal checksum parameter created
 * in its constructor.
 */
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public class SectionCrc : Section
    {
        public ParamHex Checksum;

        public SectionCrc(FileData fileData) : base(fileData, "CRC")
        {
            Checksum = new ParamHex(0, 0, uint.MaxValue, UnitEnum.None, 1);
            InitVariables();
        }

        /// <summary>
        /// Left empty, so this section sets no supported culture.
        /// </summary>
        protected override void SetSupportedCulture()
        {
        }
    }
}
