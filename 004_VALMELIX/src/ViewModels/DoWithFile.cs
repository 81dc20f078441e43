/*
 * Three int-backed choices valued 0 to 2; the default is New.
 */
namespace VALMELIX.ViewModels
{
    public enum DoWithFile : int
    {
        New,
        Open,
        Connect
    }
}
