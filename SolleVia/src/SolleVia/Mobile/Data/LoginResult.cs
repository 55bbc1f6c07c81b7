using System;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Outcome of a sign-in or sign-out: whether a user is signed in, and which.
    /// </summary>
    public class LoginResult
    {
        public bool HasError { get; set; }

        public Exception Error { get; set; }

        public bool IsAuthenticated { get; set; }

        public Model.TalteNorUser User { get; set; }
    }
}
