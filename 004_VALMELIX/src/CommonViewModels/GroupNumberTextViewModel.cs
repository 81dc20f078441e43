namespace VALMELIX.CommonViewModels
{
    public class GroupNumberTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public GroupNumberTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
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
                    Value = mAppText.GroupAText;
                    break;
                case 1:
                    Value = mAppText.GroupBText;
                    break;
            }
        }
        #endregion
    }
}
