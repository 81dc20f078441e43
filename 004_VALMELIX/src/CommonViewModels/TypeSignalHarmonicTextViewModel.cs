namespace VALMELIX.CommonViewModels
{
    public class TypeSignalHarmonicTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public TypeSignalHarmonicTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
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
                    Value = mAppText.TypeSignalHarmonicOption0Text;
                    break;
                case 1:
                    Value = mAppText.TypeSignalHarmonicOption1Text;
                    break;
            }
        }
        #endregion
    }
}
