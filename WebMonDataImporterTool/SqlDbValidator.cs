using System;
using System.Data.SqlClient;
using WebMonDataImporterTool.DataImporterService;

namespace WebMonDataImporterTool
{
    /// <summary>
    /// Opens a connection to the SQL Server database. A SQL error gives its number.
    /// </summary>
    public class SqlDbValidator : IDbValidator
    {
        public long ValidateDatabase(DataImporterType version, DatabaseSettings configuration)
        {
            try
            {
                using (var connection = new SqlConnection(GetConnectionString(configuration)))
                {
                    connection.Open();
                }

                // Above int.MaxValue, so it can never equal an SqlException.Number, which is an
                // int.
                return 2147483648L;
            }
            catch (SqlException ex)
            {
                Log.Trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, 0, "Failed to connect to SQL Server: {0}", ex);

                // A server that does not answer gives a SqlException whose number is returned
                // here.
                return ex.Number;
            }
            catch (Exception ex)
            {
                Log.Trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, 0, "Failed to connect to SQL Server: {0}", ex);

                // Not a listed code: the invalid SQL connection data message.
                return 0;
            }
        }

        private string GetConnectionString(DatabaseSettings configuration)
        {
            // The open gives up after 20 seconds. The catalog is quoted so that a name with spaces
            // or semicolons stays one value.
            var connString = string.Format("Connection Timeout=20; Data Source={0}; Initial Catalog=\"{1}\";", configuration.SQLServerAddress, configuration.DatabaseName);

	        if (configuration.AuthentificationType == AuthentificationType.WindowsAuthentification)
	        {
		        connString += "Trusted_Connection=Yes";
	        }
	        else
	        {
                connString += string.Format("Trusted_Connection=False; User ID={0}; Password={1};", configuration.UserName, configuration.Password);
	        }

	        return connString;
        }
    }
}
