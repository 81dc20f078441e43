/*
 * Two options: ThreePhase is 0 and the default, SixPhase is 1.
 */
namespace VALMELIX.Helpers
{
    public enum TesterModeEnum
    {
        ThreePhase,
        SixPhase
    }
}
