namespace VALMELIX.CommonViewModels
{
    public class PowerDirectionRelayUnitTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public PowerDirectionRelayUnitTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case 0:
                    Value = mAppText.PowerDirectionRelayOption0Text;
                    break;
                case 1:
                    Value = mAppText.PowerDirectionRelayOption1Text;
                    break;
            }
        }
        #endregion
    }
}
