using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Настройки дисплея (секция [Display]).
    /// </summary>
    public class SectionDisplay : Section
    {
        public ParamInt DISPLAY_0_1;
        public ParamInt DISPLAY_0_2;

        public SectionDisplay(FileData fileData) : base(fileData, "Display")
        {
            DISPLAY_0_1 = new ParamInt(2, 0, 7);
            DISPLAY_0_2 = new ParamInt(4, 0, 7);

            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }
    }
}
