/*
 * Declares the "CRC" section, which holds one hex parameter, Checksum, and registers it in
 * ParameterList when the section is built.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public class CRC : Section
    {
        /// <summary>
        /// The bounds cover the full unsigned 32-bit range.
        /// </summary>
        public ValueParamsHex Checksum = new ValueParamsHex(0, 0, 0xFFFFFFFF) { FileName = "Checksum" };
        public CRC(ApplicationTextViewModel applicationText, FileData fileData) : base(applicationText, fileData, "CRC")
        {
            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void InitVariables()
        {
            ParameterList.Add(Checksum);
        }
    }
}
