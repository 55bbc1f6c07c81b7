namespace TalteNor.Interfaces
{
    /// <summary>
    /// Device and app information for the help screens, support mail and server calls, and the
    /// app's log file.
    /// </summary>
    public interface IHelpInfo
    {
        string APNSToken { get; set; }

        string GetVersionInformation();

        string GetValralioInfo();

        string GetDeviceId();

        int GetScalePercent();

        void WriteToLogFile(string message);

        bool DeleteLogFile();

        bool LogFileExists();

        string ErrorLogText();
    }
}
