namespace WebMon.Common.Data
{
    public enum LoggingEntityType
    {
        IpAddress,
        Username,
        /// <summary>
        /// Two addresses separated by '-', both ends included.
        /// </summary>
        IpRange
    }

    public class LoggingEntity
    {
        public string Name { get; set; }
        public LoggingEntityType LoggingEntityType { get; set; }
    }
}
