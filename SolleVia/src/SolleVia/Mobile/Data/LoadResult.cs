using System;
using System.Collections.Generic;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Outcome of a call that returns a list. On failure HasError is set, Error says why and Results
    /// stays null.
    /// </summary>
    public class LoadResult<T>
    {
        public bool HasError { get; set; }

        public Exception Error { get; set; }

        public List<T> Results { get; set; }
    }
}
