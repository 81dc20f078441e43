namespace VALMELIX.Helpers
{    
    /// <summary>
    /// Subjects register by name; Notify relays a header, a sender and optional data, which is
    /// default(T) if omitted.
    /// </summary>
    public interface IMediator
    {
        void Notify<T>(string header, ISubject sub, T data = default);
        void RegisterSubject(string subjectName, ISubject sub);
        void DeleteSubject(string subjectName);
    }
}
