namespace VALMELIX.CommonViewModels
{
    public class OperationModeTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public OperationModeTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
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
                    Value = mAppText.OperationModeOption0Text;
                    break;
                case 1:
                    Value = mAppText.OperationModeOption1Text;
                    break;
                case 2:
                    Value = mAppText.OperationModeOption2Text;
                    break;
                case 3:
                    Value = mAppText.OperationModeOption3Text;
                    break;
                case 4:
                    Value = mAppText.OperationModeOption4Text;
                    break;
            }
        }
        #endregion
    }
}
