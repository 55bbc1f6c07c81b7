using System;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Outcome of a call that returns a number. On failure HasError is set and Error says why.
    /// </summary>
    public class LoadIntResult
    {
        public bool HasError { get; set; }

        public Exception Error { get; set; }

        public int Result { get; set; }
    }
}
