using VALMELIX.Helpers;

namespace VALMELIX.Configuration.Protection.Fabt
{
    /// <summary>
    /// FiF: функция ФАБТ без ступеней и уставок (только ввод в действие и сигналы срабатывания по вводам).
    /// </summary>
    public class RFiF : VariableGroup
    {
        public RFiF(FileData fileData) : base(fileData, Properties.Resources.RFiF, ProtectionEnum.PFiF, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.PFiFShortText, true)
        {
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    string name = mAppText.GetType().GetProperty($"TISFiF_{bus + 1}_{level + 1}_4")?.GetValue(mAppText) as string;
                    AddTis(name ?? string.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 4, null, true, true);
                }
            }
        }
    }
}
