namespace TalteNor.Interfaces
{
    /// <summary>
    /// The crash report the platform keeps (DebugPage shows and deletes it).
    /// </summary>
    public interface ILogging
    {
        /// <summary>
        /// Empty when there is no report.
        /// </summary>
        string LoadCrashReport();

        void DeleteCrashReport();
    }
}
