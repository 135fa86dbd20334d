using WebMonDataImporterTool.DataImporterService;

namespace WebMonDataImporterTool
{
    /// <summary>
    /// Checks that a source database can be opened. The result is 2147483648 for a valid
    /// source, otherwise a code that FormMain.ValidateDatabaseSettings turns into a message.
    /// A validator never throws.
    /// </summary>
    public interface IDbValidator
    {
        long ValidateDatabase(DataImporterType version, DatabaseSettings configuration);
    }
}
