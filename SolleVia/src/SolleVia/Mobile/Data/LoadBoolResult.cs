using System;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Outcome of a call that answers yes or no. On failure HasError is set and Error says why.
    /// </summary>
    public class LoadBoolResult
    {
        public bool HasError { get; set; }

        public Exception Error { get; set; }

        public bool Result { get; set; }
    }
}
