using WebMon.Common.Data;

namespace WebMon.Common.Interfaces
{
    /// <summary>
    /// Per message, ShouldLog decides whether to store it at all; UpdateFullUrl shapes what is
    /// stored.
    /// </summary>
    public interface ILoggingProcessor
    {
        bool ShouldLog(RequestMessage message);

        void UpdateFullUrl(RequestMessage message);
    }
}
