// An example of the host's part: the monitoring service loads the logging plug-in with MEF and
// hands it the logging settings and the data layer. This program does that part and no more.
// Usage: LoggingHost.exe options.xml messages.xml
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Xml.Serialization;
using WebMon.Common.Data;
using WebMon.Common.Interfaces;

namespace LoggingHost
{
    /// <summary>
    /// Reads the logging rules from a LoggingOptions XML file.
    /// </summary>
    class XmlLoggingSettings : ILoggingSettings
    {
        private readonly string path;

        public XmlLoggingSettings(string path)
        {
            this.path = path;
        }

        public LoggingOptions GetLoggingSettings()
        {
            return Program.Read<LoggingOptions>(path);
        }
    }

    /// <summary>
    /// Prints each stored message instead of writing it to a database.
    /// </summary>
    class ConsoleDataLayer : IDataLayer
    {
        public bool AddRequestMessages(IEnumerable<RequestMessage> messages)
        {
            foreach (var m in messages)
            {
                Console.WriteLine("stored: domain={0} category={1} user={2} ip={3} path={4} parameters={5}", m.Domain, m.Category, m.Username, m.ComputerIP, m.URLPath, m.URLParameters);
            }

            return true;
        }
    }

    static class Program
    {
        public static T Read<T>(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: LoggingHost.exe options.xml messages.xml");
                return 2;
            }

            string pluginPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebMon.LoggingProcessor.dll");
            using (var container = new CompositionContainer(new AssemblyCatalog(pluginPath)))
            {
                container.ComposeExportedValue<ILoggingSettings>(new XmlLoggingSettings(args[0]));
                container.ComposeExportedValue<IDataLayer>(new ConsoleDataLayer());

                var receiver = container.GetExportedValue<IDataReceiver>();
                Console.WriteLine(receiver.AddRequestMessages(Read<List<RequestMessage>>(args[1])));
            }

            return 0;
        }
    }
}
