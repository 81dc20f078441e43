/*
 * Stores a typed key for the label view models and exposes it untyped through KeyObject, boxing
 * value types.
 */
namespace VALMELIX.CommonViewModels
{
    public abstract class KeyValueViewModelGeneric<T> : KeyValueViewModelBase
    {
        public T Key { get; }

        public override object KeyObject => Key;

        protected KeyValueViewModelGeneric(ApplicationTextViewModel appText, T key) : base(appText)
        {
            this.Key = key;
        }
    }
}
