namespace VALMELIX.CommonViewModels
{
    public class TypeSignalTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public TypeSignalTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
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
                    Value = mAppText.TypeSignalOption0Text;
                    break;
                case 1:
                    Value = mAppText.TypeSignalOption1Text;
                    break;
            }
        }
        #endregion
    }
}
