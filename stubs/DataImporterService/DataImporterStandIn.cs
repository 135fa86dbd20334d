// Stand-in for the import endpoint of the monitoring service, a host program that is not rebuilt
// here. It hosts the importer tool's own service contract on the address in the tool's App.config
// and runs a plain import that copies no data: one step a day from the start date to today, then
// the surf time update, then Finished. Stop cancels it.
// Usage: DataImporterService.exe [milliseconds a day, default 200]
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Threading.Tasks;
using WebMonDataImporterTool.DataImporterService;

namespace DataImporterService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DataImporterStandIn : IDataImporter
    {
        private readonly int millisecondsPerDay;
        private readonly object sync = new object();
        private volatile DataImporterProgress progress = new DataImporterProgress { Status = DataImporterStatusType.NotStarted };
        private CancellationTokenSource cancellation = new CancellationTokenSource();

        public DataImporterStandIn(int millisecondsPerDay)
        {
            this.millisecondsPerDay = millisecondsPerDay;
        }

        public void Start(Settings settings)
        {
            var token = (cancellation = new CancellationTokenSource()).Token;
            int days = Math.Max(1, (DateTime.Today - settings.StartDate.GetValueOrDefault(DateTime.Today).Date).Days + 1);
            progress = new DataImporterProgress { Status = DataImporterStatusType.InProgress };

            Task.Run(() =>
            {
                for (int day = 0; day < days && !token.IsCancellationRequested; day++)
                {
                    Report(token, DataImporterStatusType.InProgress, day * 100 / days);
                    token.WaitHandle.WaitOne(millisecondsPerDay);
                }

                Report(token, DataImporterStatusType.UpdateSurfTime, progress.Progress);
                token.WaitHandle.WaitOne(millisecondsPerDay);
                Report(token, DataImporterStatusType.Finished, 100);
            });
        }

        public void Stop()
        {
            lock (sync)
            {
                cancellation.Cancel();
                progress = new DataImporterProgress { Status = DataImporterStatusType.Canceled, Progress = progress.Progress };
            }
        }

        public DataImporterProgress GetProgress()
        {
            return progress;
        }

        private void Report(CancellationToken token, DataImporterStatusType status, int percent)
        {
            lock (sync)
            {
                if (!token.IsCancellationRequested)
                {
                    progress = new DataImporterProgress { Status = status, Progress = percent };
                }
            }
        }

        /// <summary>
        /// Hosts the service on the tool's endpoint address.
        /// </summary>
        public static ServiceHost Open(DataImporterStandIn service)
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IDataImporter), new BasicHttpBinding(), client.Endpoints[0].Address);
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            using (var host = Open(new DataImporterStandIn(args.Length > 0 ? int.Parse(args[0]) : 200)))
            {
                Console.WriteLine("Import service stand-in listening on {0}; Ctrl+C stops it.", host.Description.Endpoints[0].Address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
