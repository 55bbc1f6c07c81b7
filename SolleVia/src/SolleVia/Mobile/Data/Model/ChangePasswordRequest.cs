namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A user's request to replace their password.
    /// </summary>
    public class ChangePasswordRequest
    {
        public string UserName { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }
}
