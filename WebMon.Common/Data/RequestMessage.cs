namespace WebMon.Common.Data
{
    /// <summary>
    /// One captured web request.
    /// </summary>
    public class RequestMessage
    {
        public string Domain { get; set; }
        /// <summary>
        /// Comma-separated categories of the domain.
        /// </summary>
        public string Category { get; set; }
        public string ComputerIP { get; set; }
        public string Username { get; set; }
        public string URLPath { get; set; }
        public string URLParameters { get; set; }
    }
}
