/*
 * Maps a stream type enum value to its localized label; the constructor sets it once through
 * SetSupportedCulture.
 */
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class StreamTypeTextViewModel : KeyValueViewModelGeneric<StreamTypeEnum>
    {
        public StreamTypeTextViewModel(ApplicationTextViewModel appText, StreamTypeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            // Only three members are handled, and with no default branch, any other value leaves
            // Value as it was.
            switch (Key)
            {
                case StreamTypeEnum.NotUsed:
                    Value = mAppText.StreamTypeNotUsedText;
                    break;
                case StreamTypeEnum.Default:
                    Value = mAppText.StreamTypeDefaultText;
                    break;
                case StreamTypeEnum.IPM:
                    Value = mAppText.StreamTypeIPMText;
                    break;
            }
        }
    }
}
