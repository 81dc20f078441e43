/*
 * Labels an integer key with one fixed blocking-current text, read from the application text,
 * whatever the key's value.
 */
namespace VALMELIX.CommonViewModels
{
    public class BlockingCurrentTextViewModel : KeyValueViewModelGeneric<int>
    {
        public BlockingCurrentTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            Value = mAppText.BlockingCurrentOption0Text;
        }
    }
}
