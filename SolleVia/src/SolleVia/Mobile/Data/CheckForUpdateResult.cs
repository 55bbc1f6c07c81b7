using System;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Outcome of CheckForUpdate: VersionInfo is the newest version the server knows, null when it
    /// knows none.
    /// </summary>
    public class CheckForUpdateResult
    {
        public bool HasError { get; set; }

        public Exception Error { get; set; }

        public bool IsUpdateAvailable { get; set; }

        public Model.WebVersion VersionInfo { get; set; }
    }
}
