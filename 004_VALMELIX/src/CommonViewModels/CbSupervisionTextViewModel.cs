/*
 * Pairs a CBSupervisionEnum key with its label from the shared application text, setting Value in
 * the constructor after the base constructor has stored Key.
 */
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class CBSupervisionTextViewModel : KeyValueViewModelGeneric<CBSupervisionEnum>
    {
        public CBSupervisionTextViewModel(ApplicationTextViewModel appText, CBSupervisionEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            // Each of the three supervision states has its own text; any other key gets no Value
            // from this switch.
            switch (Key)
            {
                case CBSupervisionEnum.NotSupervised:
                    Value = mAppText.NotSupervisedText;
                    break;
                case CBSupervisionEnum.WithoutLatch:
                    Value = mAppText.WithoutLatchText;
                    break;
                case CBSupervisionEnum.WithLatch:
                    Value = mAppText.WithLatchText;
                    break;
            }
        }
    }
}
