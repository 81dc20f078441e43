using System.Collections.Generic;
using System.Linq;
using VALMELIX.Helpers;
using VALMELIX.Properties;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Управляемая коммутация (секция [ASC]), уставки по группам A/B.
    /// </summary>
    public class SectionAsc : VariableGroup
    {
        public List<ParamBool> V61 = new List<ParamBool>();
        public List<ParamDouble> V62 = new List<ParamDouble>();
        public List<ParamInt> V63 = new List<ParamInt>();
        public List<List<ParamInt>> V3 = new List<List<ParamInt>>();
        public List<List<ParamDouble>> V4 = new List<List<ParamDouble>>();
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();
        public List<List<ParamDouble>> V6 = new List<List<ParamDouble>>();
        public List<List<ParamDouble>> V7 = new List<List<ParamDouble>>();
        public List<List<ParamInt>> V9 = new List<List<ParamInt>>();
        public List<List<ParamDouble>> V64 = new List<List<ParamDouble>>();

        public SectionAsc(FileData fileData) : base(fileData, Resources.RASC, ProtectionEnum.ASC, AutomaticTypeEnum.Common, "ASC")
        {
            Caption = mAppText.ASCParametersText;

            V61.Add(new ParamBool(false));
            V62.Add(new ParamDouble(0, 0, 1000, UnitEnum.Time));
            V63.Add(new ParamInt(0, 0, 2) { Title = mAppText.SwitchingTimeText });

            for (int level = 0; level < LevelCount; level++)
            {
                V3.Add(new List<ParamInt>());
                V4.Add(new List<ParamDouble>());
                V5.Add(new List<ParamDouble>());
                V6.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V9.Add(new List<ParamInt>());
                V64.Add(new List<ParamDouble>());
                for (int group = 0; group < GroupCount; group++)
                {
                    V3[level].Add(new ParamInt(0, 0, 1) { Title = mAppText.LoadTypeText });
                    V4[level].Add(new ParamDouble(0, 0, 20, UnitEnum.Time, 0.01));
                    V5[level].Add(new ParamDouble(0, 0, 20, UnitEnum.Time, 0.01));
                    V6[level].Add(new ParamDouble(0, 0, 20, UnitEnum.Time, 0.01));
                    V7[level].Add(new ParamDouble(0, 0, 20, UnitEnum.Time, 0.01));
                    V9[level].Add(new ParamInt(0, 0, 1) { Title = mAppText.NeutralGroundTypeText });
                    V64[level].Add(new ParamDouble(0, 0, 360, UnitEnum.Degree, 1));
                }
            }

            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Выбор времени коммутации доступен, когда время выключателя контролируется (TWCB).
        /// </summary>
        public bool SwitchingTimeIsEnabled()
        {
            return mFileData.TWCB != null && (mFileData.TWCB.CLOSE_ENABLE.Any(g => g.Value) || mFileData.TWCB.OPEN_ENABLE.Any(g => g.Value));
        }
    }
}
