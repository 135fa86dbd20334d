using System;
using FirebirdSql.Data.FirebirdClient;
using WebMonDataImporterTool.DataImporterService;

namespace WebMonDataImporterTool
{
    /// <summary>
    /// Opens the Firebird file as an embedded database and closes it again. The connection is
    /// not pooled, so the source is not kept attached while the service imports it.
    /// </summary>
    public class FbDbValidator : IDbValidator
    {
        public long ValidateDatabase(DataImporterType version, DatabaseSettings configuration)
        {
            var builder = new FbConnectionStringBuilder
            {
                ServerType = FbServerType.Embedded,
                Database = configuration.EmbededDatabasePath,
                UserID = "SYSDBA",
                Pooling = false
            };

            try
            {
                using (var connection = new FbConnection(builder.ToString()))
                {
                    connection.Open();
                }

                return 2147483648L;
            }
            catch (Exception ex)
            {
                Log.Trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, 0, "Failed to open the Firebird database: {0}", ex);

                // invalid firebird connection data
                return 2147483649L;
            }
        }
    }
}
