using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Дискретный вход: назначенный логический вход и параметры срабатывания.
    /// </summary>
    public class DiscreteInItem
    {
        public string ElementName;
        /// <summary>
        /// Клеммы входа для паспорта (PSIDocument); разметка клемм входов в исходниках не указана - пусто
        /// </summary>
        public string Hallmarks;

        public RDI LogicInputCode;

        public bool CustomNameChecked;

        public string LogicInput;

        public bool Inversion;

        public double TriggerDi;

        public double ReturnDi;

        public DiscreteInItem(string elementName, RDI logicInputCode = 0, bool inversion = false, double triggerDi = 0, double returnDi = 0, bool customNameChecked = false, string logicInput = "")
        {
            ElementName = elementName;
            LogicInputCode = logicInputCode;
            Inversion = inversion;
            TriggerDi = triggerDi;
            ReturnDi = returnDi;
            CustomNameChecked = customNameChecked;
            LogicInput = logicInput;
        }

        public override string ToString()
        {
            return $"{Utils.Shielding(ElementName)}; {(int)LogicInputCode}; {(Inversion ? 1 : 0)}; {TriggerDi.ToString(System.Globalization.CultureInfo.InvariantCulture)}; {ReturnDi.ToString(System.Globalization.CultureInfo.InvariantCulture)}; {(CustomNameChecked ? 1 : 0)}; {Utils.Shielding(LogicInput)}";
        }
    }
}
