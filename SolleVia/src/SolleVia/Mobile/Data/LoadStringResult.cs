using System;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Outcome of a call that returns text. On failure HasError is set and Error says why.
    /// </summary>
    public class LoadStringResult
    {
        public bool HasError { get; set; }

        public Exception Error { get; set; }

        public string Result { get; set; }
    }
}
