/*
 * Groups the FieldSetting objects of one numbered protection level under a display title. It lets
 * a single handler subscribe to change notifications from all of those fields at once.
 */
using VALMELIX.CommonViewModels;
using System.Collections.Generic;

namespace VALMELIX.Helpers
{
    public class SettingsListViewModel : ApplicationViewModelBase
    {
        /// <summary>
        /// Attaches or detaches the handler on each field in FieldsList at the moment of the call.
        /// Fields added later are not covered, so subscribe after the list is filled.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler FieldsListPropertyChanged
        {
            add
            {
                foreach (var f in FieldsList)
                    f.PropertyChanged += value;
            }
            remove
            {
                foreach (var f in FieldsList)
                    f.PropertyChanged -= value;
            }
        }

        public string LevelTitle { get; }

        List<FieldSetting> mFieldsList = new List<FieldSetting>();
        public List<FieldSetting> FieldsList
        {
            get
            {
                return mFieldsList;
            }
            set
            {
                Set(ref mFieldsList, value);
            }
        }

        public SettingsListViewModel(ApplicationTextViewModel applicationText, int levelIndex, FieldSetting[] fields) : base(applicationText)
        {
            // levelIndex is zero-based, so index 0 gives the level text followed by " 1".
            LevelTitle = applicationText.ProtectionLevelText + " " + (levelIndex + 1);
            foreach (var field in fields)
                FieldsList.Add(field);
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
        }
    }
}
