using CommonControlsLibrary.Helpers;

namespace VALMELIX.Helpers.WordCreation
{
    /// <summary>
    /// Сотрудник для документов ПСИ (из Employees.json)
    /// </summary>
    public class PSIEmployee : ViewModelBase
    {
        private bool mForAcceptanceTestIsChecked;
        private bool mForDatasheetIsChecked;
        private bool mForAcceptanceTestIsEnabled = true;
        private bool mForDatasheetIsEnabled = true;

        public string Name { get; set; }
        public string Position { get; set; }

        public bool ForAcceptanceTestIsChecked
        {
            get => mForAcceptanceTestIsChecked;
            set => Set(ref mForAcceptanceTestIsChecked, value);
        }

        public bool ForDatasheetIsChecked
        {
            get => mForDatasheetIsChecked;
            set => Set(ref mForDatasheetIsChecked, value);
        }

        public bool ForAcceptanceTestIsEnabled
        {
            get => mForAcceptanceTestIsEnabled;
            set => Set(ref mForAcceptanceTestIsEnabled, value);
        }

        public bool ForDatasheetIsEnabled
        {
            get => mForDatasheetIsEnabled;
            set => Set(ref mForDatasheetIsEnabled, value);
        }
    }
}
