using System.Collections.Generic;

namespace WebMon.Common.Data
{
    public enum LoggingStatus
    {
        Include,
        Disabled,
        Exclude
    }

    /// <summary>
    /// The logging rules: which requests are stored (Include) or not stored (Exclude), and which keep
    /// their full URL.
    /// </summary>
    public class LoggingOptions
    {
        public LoggingStatus Status { get; set; }
        public List<string> ExcludedDomains { get; set; } = new List<string>();
        public List<string> ExcludedCategories { get; set; } = new List<string>();
        public List<LoggingEntity> ExcludedEntities { get; set; } = new List<LoggingEntity>();
        public List<string> FullUrlDomains { get; set; } = new List<string>();
        public List<string> FullUrlCategories { get; set; } = new List<string>();
        public List<LoggingEntity> FullUrlEntities { get; set; } = new List<LoggingEntity>();
    }
}
