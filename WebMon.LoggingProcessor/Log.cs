/*
 * Holds one static TraceSource for this component, switched to Verbose so every trace level
 * passes.
 */
using System.Diagnostics;

namespace WebMon.LoggingProcessor
{
    internal class Log
    {
        private static TraceSource traceSource = new TraceSource("WebMon.LoggingProcessor", SourceLevels.Verbose);

        public static TraceSource Trace
        {
            get { return traceSource; }
        }
    }
}
