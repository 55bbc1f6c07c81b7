using System;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Outcome of a call that returns one value. On failure HasError is set and Error says why.
    /// </summary>
    public class LoadSingleResult<T>
    {
        public bool HasError { get; set; }

        public Exception Error { get; set; }

        public T Result { get; set; }
    }
}
