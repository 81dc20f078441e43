namespace VALMELIX.CommonViewModels
{
    public class TypePowerTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public TypePowerTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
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
                    Value = mAppText.TypePowerOption0Text;
                    break;
                case 1:
                    Value = mAppText.TypePowerOption1Text;
                    break;
            }
        }
        #endregion
    }
}
