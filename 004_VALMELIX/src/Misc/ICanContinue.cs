/*
 * Declares one parameterless Continue method for implementers to supply.
 */
namespace VALMELIX.Misc
{
    public interface ICanContinue
    {
        void Continue();
    }
}
