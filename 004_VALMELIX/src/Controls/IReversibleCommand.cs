/*
 * Pairs Execute with UnExecute, so a caller can apply an action and later reverse it.
 */
namespace VALMELIX.Controls
{
    public interface IReversibleCommand
    {
        void Execute();
        void UnExecute();
    }
}
