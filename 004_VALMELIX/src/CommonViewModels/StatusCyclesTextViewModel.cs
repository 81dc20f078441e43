namespace VALMELIX.CommonViewModels
{
    public class StatusCyclesTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public StatusCyclesTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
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
                    Value = mAppText.StatusCycleOption0Text;
                    break;
                case 1:
                    Value = mAppText.StatusCycleOption1Text;
                    break;
                case 2:
                    Value = mAppText.StatusCycleOption2Text;
                    break;
            }
        }
        #endregion
    }
}
