/*
 * Holds the app's sign-in state for views and other view models: the stored credentials, the
 * signed-in TalteNorUser, the display name and the authentication and loyalty flags. Login checks
 * that the user exists, authenticates and stores the credentials in SettingsViewModel. It then
 * tries a rewards sign-in for loyalty members and finally raises AuthenticationChanged and sends
 * LoginChangedMessage. Logout and ResetLogin replace the state and send both LoginChangedMessage
 * and LoginLoyaltyChangedMessage. The class receives the loyalty message itself, and that is what
 * sets IsLoyaltyEnabled and IsLoyaltyLoggedIn. It can also ask the membership service to email a
 * user their login details.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.Helpers;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using TalteNor.Interfaces;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.ViewModel
{
    /// <summary>
    /// Payload of AuthenticationChanged, which this class fills with the authentication flag and
    /// the user. Error is left unset here.
    /// </summary>
    public class AuthenticatedEventArgs : EventArgs
    {
        public TalteNorUser User { get; set; }
        public bool IsAuthenticated { get; set; }
        public Exception Error { get; set; }
    }

    public class RegistrationEventArgs : EventArgs
    {
        public TalteNorRegistration RegistrationData { get; set; }
        public TalteNorUser User { get; set; }
        public bool IsAuthenticated { get; set; }
        public Exception Error { get; set; }
    }

    public class AuthenticationViewModel : MobileViewModelBase, IRecipient<LoginLoyaltyChangedMessage>
    {
        private readonly IAuthenticationServiceAsync _authenticationService;
        private readonly SettingsViewModel _settings;
        private readonly IDialog _dialog;
        private readonly IDataSource _dataService;
        private bool _liveDebugEnabled;
        private string _loginInformation;
        private TalteNorUser _currentUser;
        private string _userName;
        private string _password;
        private string _fullName;
        private bool _isAuthenticated;
        private bool _isLoyaltyEnabled;
        private bool _isLoyaltyLoggedIn;

        public event EventHandler<AuthenticatedEventArgs> AuthenticationChanged;
        public event EventHandler<EventArgs> SendLoginInformationCompleted;
        private bool _rememberLogin = true;

        public AuthenticationViewModel(IAuthenticationServiceAsync authenticationService, IDialog dialog, IDataSource dataService)
        {
            _authenticationService = authenticationService;
            _dialog = dialog;
            _dataService = dataService;

            // RegisterAll subscribes this instance for LoginLoyaltyChangedMessage through its
            // IRecipient implementation. WeakReferenceMessenger holds it only weakly.
            WeakReferenceMessenger.Default.RegisterAll(this);

            // The lambda reads UserName and Password when the command runs, not when it is built.
            LoginCmd = new AsyncRelayCommand(() => Login(UserName, Password), () => !IsBusy);
            LogoutCmd = new AsyncRelayCommand(Logout, () => !IsBusy);
            // Clears the login message and resets App.AfterLoginGoToPage to NONE before navigating
            // back.
            CancelCmd = new RelayCommand(async () =>
            {
                LoginInformation = "";
                App.AfterLoginGoToPage = MobilePage.NONE;
                await ServiceProvider.GetService<IMobileNavigation>().GoBack();
            });
            // The email address arrives as the command parameter. The predicate ignores it and
            // only checks IsBusy.
            SendLoginInformationCmd = new AsyncRelayCommand<string>(SendLoginInformation, (r) => { return !IsBusy; });

            _settings = ServiceProvider.GetService<SettingsViewModel>();
            // Remembered settings prefill the login form. The settings are saved right after they
            // are read.
            if (_settings != null)
            {
                RememberLogin = _settings.SaveLoginInformation;
                UserName = _settings.UserName;
                Password = _settings.Password;
                _settings.SaveSettings();
            }

            _dialog = dialog;
        }

        public AsyncRelayCommand LoginCmd { get; set; }

        public RelayCommand CancelCmd { get; set; }

        public AsyncRelayCommand LogoutCmd { get; set; }

        public AsyncRelayCommand<string> SendLoginInformationCmd { get; set; }

        public bool LiveDebugEnabled
        {
            get => _liveDebugEnabled;
            set => SetProperty(ref _liveDebugEnabled, value);
        }

        public string LoginInformation
        {
            get => _loginInformation;
            set => SetProperty(ref _loginInformation, value);
        }

        public TalteNorUser CurrentUser
        {
            get => _currentUser;
            // FullName is rebuilt from the new user's names after the value is stored, and is
            // empty for null. For example, FirstName "A" and LastName "B" give "A B".
            set
            {
                SetProperty(ref _currentUser, value);
                FullName = value != null ? $"{CurrentUser.FirstName} {CurrentUser.LastName}" : "";
            }
        }

        public string UserName
        {
            get => _userName;
            set => SetProperty(ref _userName, value);
        }

        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        public string FullName
        {
            get => _fullName;
            set => SetProperty(ref _fullName, value);
        }

        public bool IsAuthenticated
        {
            get => _isAuthenticated;
            set => SetProperty(ref _isAuthenticated, value);
        }

        public bool IsLoyaltyEnabled
        {
            get => _isLoyaltyEnabled;
            set => SetProperty(ref _isLoyaltyEnabled, value);
        }

        public bool IsLoyaltyLoggedIn
        {
            get => _isLoyaltyLoggedIn;
            set => SetProperty(ref _isLoyaltyLoggedIn, value);
        }

        public bool RememberLogin
        {
            get => _rememberLogin;
            set => SetProperty(ref _rememberLogin, value);
        }

        /// <summary>
        /// Asks YES/NO first. The current order is deleted before the server logout, so it is gone
        /// even when the logout fails. The rewards session is closed only after the server logout
        /// succeeds.
        /// </summary>
        public async Task Logout()
        {
            try
            {
                if (!await _dialog.ShowDialog("Logout", "Are you sure you wish to logout?", true, "YES", "NO"))
                {
                    return;
                }

                IsBusy = true;

                ServiceProvider.GetService<OrderViewModel>().DeleteOrderCmd.Execute(false);

                var results = await _authenticationService.Logout();
                if (results.HasError)
                {
                    IsBusy = false;
                    await _dialog.ShowDialog("Logout Error", results.Error.Message);
                    return;
                }

                var cheetah = ServiceProvider.GetService<Services.TalteNor.Services.CheetahService>();
                if (cheetah.IsLoggedIn)
                {
                    await cheetah.LogoutUser();
                }

                ResetLogin(results);

                await ServiceProvider.GetService<IMobileNavigation>().GoToMenuOrHome();
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await _dialog.ShowDialog("Login Error", ex);
            }
        }

        /// <summary>
        /// Takes its state from a logout or login result. The CurrentUser setter fills FullName,
        /// but it is blanked again right after. The loyalty message sent below is delivered to this
        /// object's Receive, which sets IsLoyaltyEnabled and IsLoyaltyLoggedIn to IsAuthenticated.
        /// So IsLoyaltyEnabled ends equal to r.IsAuthenticated, not false.
        /// </summary>
        public void ResetLogin(LoginResult r)
        {
            IsLoyaltyEnabled = false;

            IsAuthenticated = r.IsAuthenticated;
            LoginInformation = "";
            CurrentUser = r.User;
            FullName = "";

            AuthenticationChanged?.Invoke(this, new AuthenticatedEventArgs
            {
                IsAuthenticated = IsAuthenticated,
                User = CurrentUser
            });

            WeakReferenceMessenger.Default.Send<LoginChangedMessage>(new LoginChangedMessage(IsAuthenticated));
            WeakReferenceMessenger.Default.Send<LoginLoyaltyChangedMessage>(new LoginLoyaltyChangedMessage(IsAuthenticated));

            IsBusy = false;
        }

        /// <summary>
        /// Empty credentials are rejected before IsBusy is set. DoesUserExist runs before Login so
        /// that an unregistered email gets its own message. A failed login also puts the error text
        /// into LoginInformation for the view.
        /// </summary>
        public async Task Login(string loginUserName, string loginPassword)
        {
            try
            {
                if (_authenticationService == null) { return; }

                if (string.IsNullOrEmpty(loginUserName) || string.IsNullOrEmpty(loginPassword))
                {
                    await _dialog.ShowDialog("Login Error", "Please enter your registered email address and password");
                    return;
                }

                IsBusy = true;

                var doesUserExistResult = await _authenticationService.DoesUserExist(loginUserName);

                if (doesUserExistResult.HasError)
                {
                    IsBusy = false;
                    await _dialog.ShowDialog("Login Error", doesUserExistResult.Error.Message);
                    return;
                }

                if (!doesUserExistResult.Result)
                {
                    IsBusy = false;
                    await _dialog.ShowDialog("Login Error", "Your email address is not currently signed-up for online ordering. Please register today!");
                    return;
                }

                var results = await _authenticationService.Login(loginUserName, loginPassword);
                if (results.HasError)
                {
                    IsBusy = false;
                    IsAuthenticated = results.IsAuthenticated;
                    LoginInformation = results.Error?.Message ?? "";

                    await _dialog.ShowDialog("Login Error", results.Error.Message);
                    return;
                }

                // Credentials are stored on every successful login. RememberLogin only decides
                // SaveLoginInformation and AutoLogin.
                if (_settings != null)
                {
                    _settings.UserName = loginUserName;
                    _settings.Password = loginPassword;
                    _settings.SaveLoginInformation = RememberLogin;
                    _settings.AutoLogin = RememberLogin;
                    _settings.SaveSettingsCmd.Execute(null);
                }

                FullName = string.Format("{0} {1}", results.User?.FirstName ?? "", results.User?.LastName ?? "");
                LoginInformation = string.Format("Welcome {0} {1}", results.User?.FirstName ?? "", results.User?.LastName ?? "");
                CurrentUser = results.User;

                // The user counts as authenticated and IsBusy is cleared before the rewards step.
                // A rewards failure therefore does not undo the login.
                IsAuthenticated = true;

                IsBusy = false;

                DorverenHelper.DorverenDebug($"User Id: {results.User?.OnlineID}", true);

                //login to rewards
                try
                {
                    if (CurrentUser.Loyalty != null &&
                       CurrentUser.Loyalty.lAllowLoyalty)
                    {
                        var cheetah = ServiceProvider.GetService<Services.TalteNor.Services.CheetahService>();
                        var orderVM = ServiceProvider.GetService<OrderViewModel>();

                        if (cheetah != null &&
                           orderVM != null)
                        {
                            // A missing store, device name or app version falls back to 0 or an
                            // empty string.
                            var cheetahResults = await cheetah.LoginUser(results.User,
                                orderVM?.CurrentStore?.OutletCode ?? 0,
                                DeviceInfo.Current?.Name ?? "",
                                AppInfo.Current?.VersionString ?? "");
                            if (cheetahResults.HasError)
                            {
                                throw cheetahResults.Error;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    await _dialog.ShowDialog("Rewards", "Failed to login into Rewards Club: " + ex.Message);
                }


                AuthenticationChanged?.Invoke(this, new AuthenticatedEventArgs
                {
                    IsAuthenticated = IsAuthenticated,
                    User = CurrentUser
                });

                WeakReferenceMessenger.Default.Send<LoginChangedMessage>(new LoginChangedMessage(IsAuthenticated));
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await _dialog.ShowDialog("Login Error", ex);
            }
        }

        /// <summary>
        /// Asks the membership service to email the details for the given address.
        /// SendLoginInformationCompleted is raised only when the service reports no error.
        /// </summary>
        private async Task SendLoginInformation(string emailAddress)
        {
            try
            {
                IsBusy = true;

                var results = await ServiceProvider.GetService<IMembershipServiceAsync>().SendDetails(emailAddress);

                IsBusy = false;

                if (results.HasError)
                {
                    await _dialog.ShowDialog("Error", results.Error.Message);
                    return;
                }

                await _dialog.ShowDialog("", "Your login details have been sent to your email account");

                SendLoginInformationCompleted?.Invoke(this, new EventArgs());

            }
            catch (Exception ex)
            {
                IsBusy = false;
                await _dialog.ShowDialog("Error", ex);
            }
        }


        /// <summary>
        /// Both loyalty flags mirror the message Value. A null message is ignored, and any
        /// exception is caught and dropped.
        /// </summary>
        public void Receive(LoginLoyaltyChangedMessage message)
        {
            try
            {
                if (message == null) { return; }

                IsLoyaltyEnabled = message.Value;
                IsLoyaltyLoggedIn = message.Value;

            }
            catch (Exception)
            {
            }
        }
    }

}
