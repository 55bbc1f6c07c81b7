using System;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Outcome of a membership call. On failure HasError is set and Error says why.
    /// </summary>
    public class ChangePasswordResult
    {
        public bool HasError { get; set; }

        public Exception Error { get; set; }

        public bool Result { get; set; }
    }
}
