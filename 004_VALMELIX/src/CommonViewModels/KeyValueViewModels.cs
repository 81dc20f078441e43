/*
 * Turns option keys into display text taken from an ApplicationTextViewModel, such as direction
 * choices and a 50 or 60 Hz frequency. Each class calls SetSupportedCulture from its constructor,
 * so Value is filled as soon as the object exists.
 */
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels {
    //ComboBox中顯示Direction2
    public class DirectionType2TextViewModel : KeyValueViewModelGeneric<int> {
        public DirectionType2TextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key) => SetSupportedCulture();

        /// <summary>
        /// Only key 1 selects the Option1 text; every other key, including 0 and negative values,
        /// falls back to the Option0 text.
        /// </summary>
        protected override void SetSupportedCulture() => Value = Key == 1 ? mAppText.DirectionType2Option1Text : mAppText.DirectionType2Option0Text;
    }

    public class DirectionType3TextViewModel : KeyValueViewModelGeneric<int> {
        public DirectionType3TextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key) => SetSupportedCulture();

        protected override void SetSupportedCulture() => Value = Key == 1 ? mAppText.DirectionType3Option1Text : mAppText.DirectionType3Option0Text;
    }

    public class DirectionType4TextViewModel : KeyValueViewModelGeneric<int> {
        public DirectionType4TextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key) => SetSupportedCulture();

        protected override void SetSupportedCulture() => Value = Key == 1 ? mAppText.DirectionType4Option1Text : mAppText.DirectionType4Option0Text;
    }

    public class FrequencyTextViewModel : KeyValueViewModelGeneric<FrequencyEnum> {
        public FrequencyTextViewModel(ApplicationTextViewModel appText, FrequencyEnum value) : base(appText, value) => SetSupportedCulture();

        /// <summary>
        /// For any FrequencyEnum member other than _50Hz or _60Hz, neither case matches, so Value
        /// keeps whatever it held before.
        /// </summary>
        protected override void SetSupportedCulture() {
            switch (Key) {
                case FrequencyEnum._50Hz:
                    // The number is fixed and only the unit comes from mAppText, giving "50 "
                    // followed by that unit text.
                    Value = "50 " + mAppText.FrequencyUnitText;
                    break;
                case FrequencyEnum._60Hz:
                    Value = "60 " + mAppText.FrequencyUnitText;
                    break;
            }
        }
    }
}
