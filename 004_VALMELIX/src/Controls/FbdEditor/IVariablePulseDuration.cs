/*
 * Exposes a read-write integer pulse duration, with no range or unit enforced here.
 */
namespace VALMELIX.Controls.FbdEditor
{
    public interface IVariablePulseDuration
    {
        int PulseDuration { get; set; }
    }
}
