/*
 * Backs a registration form: each field is a bindable property, and the register command validates
 * the fields, copies them into a registration record, sends it to the membership service and then
 * logs the new user in. Form values stay in this view model's own fields until RegisterUser runs,
 * so RegistrationInfo holds the form as it was at the last register attempt. The view learns the
 * outcome through two events, and an error also shows a dialog. Both commands' can-execute checks
 * return false while IsBusy is true, and RegisterUser sets IsBusy around the service call.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.Input;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;

using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.ViewModel
{
    /// <summary>
    /// Field values are held here rather than written straight into RegistrationInfo, so editing
    /// the form never changes the record until a register attempt copies them over.
    /// </summary>
    public class RegistrationViewModel : MobileViewModelBase
    {
        /// <summary>
        /// Raised when the service reports an error, carrying that error and the submitted record,
        /// before the error dialog is shown.
        /// </summary>
        public event EventHandler<RegistrationEventArgs> OnRegistrationError;
        /// <summary>
        /// Raised with empty event args, only after the follow-up login call has completed.
        /// </summary>
        public event EventHandler<RegistrationEventArgs> OnRegistrationSuccessful;

        /// <summary>
        /// Resolved once in the constructor from ServiceProvider; every register attempt goes
        /// through this instance.
        /// </summary>
        private readonly IMembershipServiceAsync _registrationService;
        private bool _rememberLogin = true;

        private ObservableCollection<string> _statesCollection;

        private ObservableCollection<string> _securityQuestionsCollection;

        /// <summary>
        /// One record is reused across attempts, and each attempt overwrites its fields with the
        /// current form values.
        /// </summary>
        private TalteNorRegistration _registrationInfo;

        private string _userName;
        private string _confirmUserName;
        private string _firstName;
        private string _lastName;
        private string _password;
        private string _confirmPassword;
        private string _securityQuestion;
        private string _securityAnswer;
        private bool _allowPromotions;
        private bool _receiveBrasaTixNews;
        private string _address;
        private string _address2;
        private string _city;
        private string _state;
        private string _zipCode;
        private string _phoneNumber;
        private string _mobileNumber;
        private string _company;
        private bool _allowTextMessages = true;
        /// <summary>
        /// Starts true, so the age check in ValidateData passes unless the user clears this option.
        /// </summary>
        private bool _isOver13 = true;
        private bool _isPhoneConsent = true;

        public RegistrationViewModel()
        {
            _registrationService = ServiceProvider.GetService<IMembershipServiceAsync>();
            RegistrationInfo = new TalteNorRegistration();
            // Cancel only navigates back and discards the typed values; it has the same IsBusy
            // guard as register.
            CancelCmd = new RelayCommand(() => { ServiceProvider.GetService<IMobileNavigation>().GoBack(); }, () => !IsBusy);
            RegisterCmd = new RelayCommand(RegisterUser, () => !IsBusy);
            // The picker lists are loaded once, at construction, from the shared Common lists.
            SecurityQuestionsCollection = Common.LoadSecurityQuestions().ToObservableCollection();
            StatesCollection = Common.LoadStates().ToObservableCollection();

            // With a debugger attached, the form is prefilled with values that pass ValidateData.
            // The username embeds the zero-padded time, so at 9:05:03 the part after "Testing" is
            // "090503", and runs made at different times register different emails.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                UserName = string.Format("Test@Testing{0}{1}{2}.com", DateTime.Now.Hour.ToString().PadLeft(2, '0'), DateTime.Now.Minute.ToString().PadLeft(2, '0'), DateTime.Now.Second.ToString().PadLeft(2, '0'));
                ConfirmUserName = string.Format("Test@Testing{0}{1}{2}.com", DateTime.Now.Hour.ToString().PadLeft(2, '0'), DateTime.Now.Minute.ToString().PadLeft(2, '0'), DateTime.Now.Second.ToString().PadLeft(2, '0'));
                // Seven characters, which meets the length minimum in ValidateData, and it matches
                // the confirmation.
                Password = "111111@";
                ConfirmPassword = "111111@";

                FirstName = "Jane";
                LastName = "Sample";

                Address = "100 Example Street";
                City = "Sampletown";
                State = "New Hampshire";
                MobileNumber = "5555550100";
                ZipCode = "00000";
                AllowPromotions = true;
                ReceiveBrasaTixNews = true;
            }
            else
            {
                // Both branches opt the user in to promotions and news by default.
                AllowPromotions = true;
                ReceiveBrasaTixNews = true;
            }
        }

        public RelayCommand RegisterCmd { get; set; }

        public RelayCommand CancelCmd { get; set; }

        public bool RememberLogin
        {
            get { return _rememberLogin; }
            set { SetProperty(ref _rememberLogin, value, nameof(RememberLogin)); }
        }

        public ObservableCollection<string> StatesCollection
        {
            get { return _statesCollection; }
            set { SetProperty(ref _statesCollection, value, nameof(StatesCollection)); }
        }

        public ObservableCollection<string> SecurityQuestionsCollection
        {
            get { return _securityQuestionsCollection; }
            set { SetProperty(ref _securityQuestionsCollection, value, nameof(SecurityQuestionsCollection)); }
        }

        public TalteNorRegistration RegistrationInfo
        {
            get { return _registrationInfo; }
            set { SetProperty(ref _registrationInfo, value, nameof(RegistrationInfo)); }
        }

        public string UserName
        {
            get { return _userName; }
            set { SetProperty(ref _userName, value, nameof(UserName)); }
        }

        public string ConfirmUserName
        {
            get { return _confirmUserName; }
            set { SetProperty(ref _confirmUserName, value, nameof(ConfirmUserName)); }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { SetProperty(ref _firstName, value, nameof(FirstName)); }
        }

        public string LastName
        {
            get { return _lastName; }
            set { SetProperty(ref _lastName, value, nameof(LastName)); }
        }

        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value, nameof(Password)); }
        }

        public string ConfirmPassword
        {
            get { return _confirmPassword; }
            set { SetProperty(ref _confirmPassword, value, nameof(ConfirmPassword)); }
        }

        public string SecurityQuestion
        {
            get { return _securityQuestion; }
            set { SetProperty(ref _securityQuestion, value, nameof(SecurityQuestion)); }
        }

        public string SecurityAnswer
        {
            get { return _securityAnswer; }
            set { SetProperty(ref _securityAnswer, value, nameof(SecurityAnswer)); }
        }

        public bool AllowPromotions
        {
            get { return _allowPromotions; }
            set { SetProperty(ref _allowPromotions, value, nameof(AllowPromotions)); }
        }

        public bool ReceiveBrasaTixNews
        {
            get { return _receiveBrasaTixNews; }
            set { SetProperty(ref _receiveBrasaTixNews, value, nameof(ReceiveBrasaTixNews)); }
        }

        public string Address
        {
            get { return _address; }
            set { SetProperty(ref _address, value, nameof(Address)); }
        }

        public string Address2
        {
            get { return _address2; }
            set { SetProperty(ref _address2, value, nameof(Address2)); }
        }

        public string City
        {
            get { return _city; }
            set { SetProperty(ref _city, value, nameof(City)); }
        }

        public string State
        {
            get { return _state; }
            set { SetProperty(ref _state, value, nameof(State)); }
        }

        public string ZipCode
        {
            get { return _zipCode; }
            set { SetProperty(ref _zipCode, value, nameof(ZipCode)); }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { SetProperty(ref _phoneNumber, value, nameof(PhoneNumber)); }
        }

        public string MobileNumber
        {
            get { return _mobileNumber; }
            set { SetProperty(ref _mobileNumber, value, nameof(MobileNumber)); }
        }

        public string Company
        {
            get { return _company; }
            set { SetProperty(ref _company, value, nameof(Company)); }
        }

        public bool AllowTextMessages
        {
            get { return _allowTextMessages; }
            set { SetProperty(ref _allowTextMessages, value, nameof(AllowTextMessages)); }
        }

        public bool IsOver13
        {
            get { return _isOver13; }
            set { SetProperty(ref _isOver13, value, nameof(IsOver13)); }
        }

        public bool IsPhoneConsent
        {
            get { return _isPhoneConsent; }
            set { SetProperty(ref _isPhoneConsent, value, nameof(IsPhoneConsent)); }
        }

        /// <summary>
        /// This is async void because RelayCommand takes a plain action, so the caller cannot await
        /// it; the outcome is reported only through the events, the dialog and IsBusy.
        /// </summary>
        private async void RegisterUser()
        {
            // A failed validation returns before anything is copied or IsBusy is set, so the
            // record and the busy state are left as they were.
            if (await ValidateData() == false)
            {
                return;
            }

            // Each null text field becomes an empty string, so the record sent to the service
            // holds "" rather than null for these values.
            RegistrationInfo.UserName = UserName ?? "";
            RegistrationInfo.Address = Address ?? "";
            RegistrationInfo.Address2 = Address2 ?? "";

            RegistrationInfo.AllowPromotions = AllowPromotions;
            RegistrationInfo.SecurityAnswer = SecurityAnswer ?? "";
            RegistrationInfo.Password = Password ?? "";
            RegistrationInfo.ConfirmPassword = ConfirmPassword ?? "";
            RegistrationInfo.City = City ?? "";
            RegistrationInfo.Company = Company ?? "";
            RegistrationInfo.UserName = UserName ?? "";
            RegistrationInfo.FirstName = FirstName ?? "";
            RegistrationInfo.LastName = LastName ?? "";
            RegistrationInfo.MobileNumber = MobileNumber ?? "";
            RegistrationInfo.PhoneNumber = PhoneNumber ?? "";
            RegistrationInfo.SecurityQuestion = SecurityQuestion ?? "";
            RegistrationInfo.State = State ?? "";
            RegistrationInfo.ZipCode = ZipCode ?? "";
            RegistrationInfo.ReceiveBrasaTixNews = ReceiveBrasaTixNews;
            RegistrationInfo.AllowTextMessages = AllowTextMessages;
            RegistrationInfo.IsPhoneConsent = IsPhoneConsent;
            // Set only after validation and copying, right before the network call. This disables
            // both commands for the duration of the call.
            IsBusy = true;

            var result = await _registrationService.RegisterUser(RegistrationInfo);

            // On error, IsBusy is cleared before the event and the dialog, so the form can be
            // resubmitted once the dialog closes.
            if (result.HasError == true)
            {
                IsBusy = false;
                OnRegistrationError?.Invoke(this, new RegistrationEventArgs()
                {
                    Error = result.Error,
                    IsAuthenticated = false,
                    RegistrationData = RegistrationInfo,
                    User = null
                });

                IDialog dialog = ServiceProvider.GetService<IDialog>();
                // The dialog shows the service's own error message text.
                await dialog.ShowDialog("Registration Error", result.Error.Message, false);
            }
            else
            {
                // After a successful registration, the same credentials are used to sign in
                // through the shared authentication view model.
                AuthenticationViewModel authViewModel = ServiceProvider.GetService<AuthenticationViewModel>();

                await authViewModel.Login(UserName, Password);

                // IsBusy is cleared only after the login has been awaited, so the commands stay
                // disabled through both calls.
                IsBusy = false;
                OnRegistrationSuccessful?.Invoke(this, new RegistrationEventArgs());
            }
        }

        /// <summary>
        /// Collects every failing rule into one message instead of stopping at the first one. If
        /// any message was added, it shows them all in a single dialog and returns false.
        /// </summary>
        private async Task<bool> ValidateData()
        {
            StringBuilder errors = new StringBuilder();
            // Only one email message can appear: the format check runs only when an email was
            // given.
            if (string.IsNullOrEmpty(UserName))
            {
                errors.AppendLine("Email Required");
            }
            else if (ValidationFunctions.IsEmail(UserName) == false)
            {
                errors.AppendLine("Invalid Email Format");
            }

            if (string.IsNullOrEmpty(FirstName))
            {
                errors.AppendLine("First Name Required");
            }

            if (string.IsNullOrEmpty(LastName))
            {
                errors.AppendLine("Last Name Required");
            }

            if (string.IsNullOrEmpty(Password))
            {
                errors.AppendLine("Password Required");
            }

            if (string.IsNullOrEmpty(ConfirmPassword))
            {
                errors.AppendLine("Confirm Password Required");
            }

            if (UserName != ConfirmUserName)
            {
                errors.AppendLine("Email and Email Confirm do not match");
            }

            if (Password != ConfirmPassword)
            {
                errors.AppendLine("Passwords do not match");
            }

            // The null test comes first so that Length is never read on null. An empty password
            // adds both this message and "Password Required", and a six-character password such as
            // "abc123" fails here.
            if (Password == null || Password.Length < 7)
            {
                errors.AppendLine("Passwords must have a length of 7 characters or more");
            }

            // Only the question is required here; an empty SecurityAnswer passes validation and is
            // sent as "".
            if (string.IsNullOrEmpty(SecurityQuestion))
            {
                errors.AppendLine("Security Question Required");
            }

            if (IsOver13 == false)
            {
                errors.AppendLine("You must be 13 years of age or older to register");
            }

            // The mobile number is optional, and its format is checked only when one was entered.
            if (string.IsNullOrEmpty(MobileNumber) == false &&
                ValidationFunctions.IsPhoneNumber(MobileNumber) == false)
            {
                errors.AppendLine("Invalid Mobile Number Format");
            }

            // This runs whether or not other rules fail, so a blank phone number takes the mobile
            // value even on a rejected attempt. RegisterUser copies PhoneNumber afterwards, so the
            // record gets the mobile value.
            if (String.IsNullOrEmpty(PhoneNumber))
            {
                PhoneNumber = MobileNumber;
            }

            // Any appended line makes the text non-empty, which is what marks the data as invalid.
            if (string.IsNullOrEmpty(errors.ToString()) == false)
            {
                IDialog dialog = ServiceProvider.GetService<IDialog>();
                await dialog.ShowDialog("Validation Error", errors.ToString(), false);
                return false;
            }

            return true;
        }
    }
}
