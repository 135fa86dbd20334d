using WebMon.Common.Data;

namespace WebMon.Common.Interfaces
{
    /// <summary>
    /// Gives the current logging rules; the service implements it.
    /// </summary>
    public interface ILoggingSettings
    {
        LoggingOptions GetLoggingSettings();
    }
}
