/*
 * Base for label view models keyed by a double; it adds nothing beyond fixing the key type.
 */
namespace VALMELIX.CommonViewModels
{
    public abstract class UnitTextViewModel : KeyValueViewModelGeneric<double>
    {
        protected UnitTextViewModel(ApplicationTextViewModel appText, double key) : base(appText, key) { }
    }
}
