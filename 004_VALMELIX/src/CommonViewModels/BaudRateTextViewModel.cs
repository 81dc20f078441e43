using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class BaudRateTextViewModel : KeyValueViewModelGeneric<BaudRateEnum>
    {
        #region Constructors

        public BaudRateTextViewModel(ApplicationTextViewModel appText, BaudRateEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            Value = ((int)Key).ToString();
        }
        #endregion
    }
}
