// The service reference to the import endpoint of the monitoring service: its data contracts,
// its service contract and DataImporter, the client that the wizard uses. The endpoint is in
// App.config.
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace WebMonDataImporterTool.DataImporterService
{
    /// <summary>
    /// Enum members are serialized by name, so renaming one breaks the exchange with the service;
    /// reordering does not.
    /// </summary>
    [DataContract]
    public enum DataImporterType
    {
        [EnumMember] From2009,
        [EnumMember] From2011,
        [EnumMember] From2011R3,
        [EnumMember] From2012,
        [EnumMember] From2013
    }

    [DataContract]
    public enum DataImporterStatusType
    {
        [EnumMember] NotStarted,
        [EnumMember] InProgress,
        [EnumMember] UpdateSurfTime,
        [EnumMember] Finished,
        [EnumMember] Canceled,
        [EnumMember] ErrorOccured
    }

    [DataContract]
    public enum DatabaseType
    {
        [EnumMember] Firebird,
        [EnumMember] MsSql
    }

    [DataContract]
    public enum AuthentificationType
    {
        [EnumMember] WindowsAuthentification,
        [EnumMember] SQLServerAuthentification
    }

    /// <summary>
    /// What to import; a value left null is asked for by the wizard.
    /// </summary>
    [DataContract]
    public class Settings
    {
        [DataMember] public DataImporterType? ImporterType { get; set; }
        [DataMember] public DateTime? StartDate { get; set; }
        [DataMember] public DatabaseType? DatabaseType { get; set; }
        [DataMember] public string EmbededDatabasePath { get; set; }
        [DataMember] public string SQLServerAddress { get; set; }
        [DataMember] public AuthentificationType? AuthentificationType { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string DatabaseName { get; set; }
    }

    [DataContract]
    public class DatabaseSettings
    {
        [DataMember] public DatabaseType DatabaseType { get; set; }
        [DataMember] public string EmbededDatabasePath { get; set; }
        [DataMember] public string SQLServerAddress { get; set; }
        [DataMember] public AuthentificationType AuthentificationType { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string DatabaseName { get; set; }
    }

    [DataContract]
    public class DataImporterProgress
    {
        [DataMember] public DataImporterStatusType Status { get; set; }
        /// <summary>
        /// Percent done, 0 to 100.
        /// </summary>
        [DataMember] public int Progress { get; set; }
        [DataMember] public string LastError { get; set; }
    }

    /// <summary>
    /// This name must match the contract named by the client endpoint in App.config, or the
    /// endpoint is not found.
    /// </summary>
    [ServiceContract(ConfigurationName = "DataImporterService.IDataImporter")]
    public interface IDataImporter
    {
        [OperationContract]
        void Start(Settings settings);

        [OperationContract]
        void Stop();

        [OperationContract]
        DataImporterProgress GetProgress();
    }

    public class DataImporter : ClientBase<IDataImporter>, IDataImporter
    {
        /// <summary>
        /// Volatile so that a read from another thread sees the latest write.
        /// </summary>
        private volatile bool isBusy;

        /// <summary>
        /// True from a successful Start until Stop, or until a progress reply is no longer
        /// NotStarted, InProgress or UpdateSurfTime.
        /// </summary>
        public bool IsBusy
        {
            get { return isBusy; }
        }

        public void Start(Settings settings)
        {
            // Set only after the call returns, so a Start that throws leaves IsBusy false.
            Channel.Start(settings);
            isBusy = true;
        }

        public void Stop()
        {
            // A Stop that throws leaves IsBusy as it was.
            Channel.Stop();
            isBusy = false;
        }

        public DataImporterProgress GetProgress()
        {
            var progress = Channel.GetProgress();
            // A null reply counts as not busy. Finished, Canceled and ErrorOccured also clear the
            // flag.
            isBusy = progress != null && (progress.Status == DataImporterStatusType.NotStarted || progress.Status == DataImporterStatusType.InProgress || progress.Status == DataImporterStatusType.UpdateSurfTime);
            return progress;
        }
    }
}
