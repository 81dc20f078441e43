namespace VALMELIX.Helpers
{
    /// <summary>
    /// Lets a subject forward a header, a subject and optional data to its mediator.
    /// </summary>
    public interface ISubject
    {
        void NotifyMediator<T>(string header, ISubject sub, T data = default);
    }
}
