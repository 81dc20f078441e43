namespace VALMELIX.CommonViewModels
{
    public class Type67NTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public Type67NTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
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
                    Value = mAppText.Type67NOption0Text;
                    break;
                case 1:
                    Value = mAppText.Type67NOption1Text;
                    break;
                case 2:
                    Value = mAppText.Type67NOption2Text;
                    break;
            }
        }
        #endregion
    }
}
