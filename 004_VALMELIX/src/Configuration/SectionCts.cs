using System.Collections;
using System.Collections.Generic;
using VALMELIX.Helpers;
using VALMELIX.Properties;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Контроль цепей ТТ (секция [CTS], ключи CTS_{блок}_1_{номер}).
    /// </summary>
    public class SectionCts : VariableGroup
    {
        public new List<List<ParamBool>> V0 = new List<List<ParamBool>>();
        public List<List<ParamDouble>> V1 = new List<List<ParamDouble>>();
        public List<List<ParamInt>> V3 = new List<List<ParamInt>>();

        public SectionCts(FileData fileData) : base(fileData, Resources.RCTS, ProtectionEnum.PCTS, AutomaticTypeEnum.Common, "CTS", false)
        {
            Caption = mAppText.CtSupervisionText;
            base.V0.IsPrint = false;

            for (int bus = 0; bus < BusCount; bus++)
            {
                V0.Add(new List<ParamBool> { new ParamBool(false) { Title = mAppText.ActivateProtectionText } });
                V1.Add(new List<ParamDouble> { new ParamDouble(10000, 0, 100000, UnitEnum.Time) });
                V3.Add(new List<ParamInt> { new ParamInt(0, 0, mAppText.CommonData.BlockingCurrentItemsSource.Count - 1) });

                AddTis(mAppText.TisNameBlockByCTS, bus + 1, 1, 4);
            }

            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void InitVariables()
        {
            base.InitVariables();
            InitVariable(V0, nameof(V0));
        }

        public override bool IsEnabledBus(int bus)
        {
            return mFileData.CT_IsAvailable[bus];
        }

        public override bool IsEnableTis(int bus, int level)
        {
            return V0[bus][level].Value && IsEnabledBus(bus);
        }

        /// <summary>
        /// Выбор блокируемого тока есть только при наличии ТТНП в блоке.
        /// </summary>
        public string GetV3Title(int bus)
        {
            return mFileData.ZSCT_IsAvailable[bus] ? mAppText.SelectionOfBlockingCurrentText : null;
        }

        public string GetV3ToolTip(int bus)
        {
            return mFileData.ZSCT_IsAvailable[bus] ? mAppText.BlockingCurrentText : null;
        }

        public IEnumerable GetV3ItemsSource()
        {
            return mAppText.CommonData.BlockingCurrentItemsSource;
        }
    }
}
