/*
 * Holds what a new user types into the sign-up form as plain settable values, with no checks of
 * its own; most fields share their names with those of TalteNorUser.
 */
namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// What a new user gives to register.
    /// </summary>
    public class TalteNorRegistration
    {
        public string UserName { get; set; }
        /// <summary>
        /// Password and ConfirmPassword are kept side by side as given; this class never compares
        /// them.
        /// </summary>
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string PhoneNumber { get; set; }
        public string MobileNumber { get; set; }
        /// <summary>
        /// The question and its answer are held as free text.
        /// </summary>
        public string SecurityQuestion { get; set; }
        public string SecurityAnswer { get; set; }
        public bool AllowPromotions { get; set; }
        public bool AllowTextMessages { get; set; }
        public bool ReceiveBrasaTixNews { get; set; }
        /// <summary>
        /// IsPhoneConsent has no counterpart in TalteNorUser.
        /// </summary>
        public bool IsPhoneConsent { get; set; }
    }
}
