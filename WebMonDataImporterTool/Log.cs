using System.Diagnostics;

namespace WebMonDataImporterTool
{
    internal class Log
    {
        /// <summary>
        /// One shared source for the whole tool, created at Verbose so that the configured
        /// listeners do the filtering.
        /// </summary>
        private static TraceSource traceSource = new TraceSource("WebMonDataImporterTool", SourceLevels.Verbose);

        public static TraceSource Trace
        {
            get { return traceSource; }
        }
    }
}
