/*
 * Gives an integer fault locator status its label from the shared application text, setting Value
 * in the constructor.
 */
namespace VALMELIX.CommonViewModels
{
    public class FaultLocatorStatusTextViewModel : KeyValueViewModelGeneric<int>
    {
        public FaultLocatorStatusTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            // Only 0 and 1 have labels; for example, key 2 matches no case and gets no Value.
            switch (Key)
            {
                case 0:
                    Value = mAppText.FaultLocatorStatus0Text;
                    break;
                case 1:
                    Value = mAppText.FaultLocatorStatus1Text;
                    break;
            }
        }
    }
}
