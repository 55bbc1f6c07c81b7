/*
 * Reads and deletes a crash log named Fatal.log in the documents folder. Errors become a debug
 * message or returned text instead of being thrown.
 */
using TalteNor.Helpers;
using TalteNor.Interfaces;


namespace TalteNor.Droid;

public class LoggingService : ILogging
{
    private const string errorFilename = "Fatal.log";
    private readonly string libraryPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

    public void DeleteCrashReport()
    {
        try
        {
            var errorFile = Path.Combine(libraryPath, errorFilename);
            if (File.Exists(errorFile))
            {
                File.Delete(errorFile);
            }
        }
        catch (Exception e)
        {
            DorverenHelper.DorverenDebug($"Failed to delete crash log: {e.Message}");
        }
    }

    public string LoadCrashReport()
    {
        try
        {
            var errorFile = Path.Combine(libraryPath, errorFilename);
            if (!File.Exists(errorFile))
            {
                // An empty string means that no crash report exists.
                return "";
            }

            var text = File.ReadAllText(errorFile);
            return text;
        }
        catch (Exception e)
        {
            // Read errors come back as the report text itself, so the caller gets a message string
            // and no exception.
            return $"Failed to load crash report: {e.Message}";
        }
    }
}
