/*
 * Builds the "Display" section with two integer parameters, each given its key as FileName, and
 * lists both in ParameterList when constructed.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public class SettingDisplay : Section //Display
    {
        /// <summary>
        /// The two parameters differ only in key and first argument (2 and 4).
        /// </summary>
        public ValueParamsInt DISPLAY_0_1 = new ValueParamsInt(2, 0, 7, UnitEnum.None, 1, 0, "DISPLAY_0_1") { FileName = "DISPLAY_0_1" };

        public ValueParamsInt DISPLAY_0_2 = new ValueParamsInt(4, 0, 7, UnitEnum.None, 1, 0, "DISPLAY_0_2") { FileName = "DISPLAY_0_2" };

        public SettingDisplay(ApplicationTextViewModel applicationText, FileData fileData)
            : base(applicationText, fileData, "Display")
        {
            InitVariables();
        }
        protected override void SetSupportedCulture()
        {
        }

        public override void InitVariables()
        {
            ParameterList.Add(DISPLAY_0_1);
            ParameterList.Add(DISPLAY_0_2);
        }
    }
}
