/*
 * Lets the signed-in user edit their account, change their password or delete the account. The
 * constructor copies the user held by AuthenticationViewModel into bindable properties. The save,
 * change-password and delete commands send those values back through the authentication service,
 * the membership service and CheetahService for rewards. Saving validates the fields, writes them
 * onto the shared user object, may take the user out of rewards, saves the account, then signs a
 * rewards member back in to rewards. Deleting asks for the password in a popup and confirms. It
 * then removes the rewards account before the app account and clears the stored login settings.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using TalteNor.Interfaces;
using TalteNor.ViewModel.Interfaces;
using TalteNor.Views;

namespace TalteNor.ViewModel
{
    /// <summary>
    /// Each service is fetched from ServiceProvider when needed instead of being passed in.
    /// Outcomes of the commands are reported to the user through IDialog dialogs.
    /// </summary>
    public class AccountViewModel : MobileViewModelBase
    {
        private readonly IAuthenticationServiceAsync _authenticationService;
        private TalteNorUser _currentUser;
        private ObservableCollection<string> _statesCollection;
        private string _firstName;
        private string _lastName;
        private string _newPassword;
        private string _oldPassword;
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
        private bool _allowTextMessages;
        /// <summary>
        /// Loyalty flag taken once at construction. SaveUser compares it with the user's current
        /// flag to find a member who has turned rewards off. It is null when there is no user or no
        /// loyalty record, and then both loyalty checks that read it are false.
        /// </summary>
        private bool? IsLoyalty = false;
        private bool _rememberLogin = true;

        public AccountViewModel()
        {
            _authenticationService = ServiceProvider.GetService<IAuthenticationServiceAsync>();

            CancelCmd = new AsyncRelayCommand(() => ServiceProvider.GetService<IMobileNavigation>().GoBack());
            // Save, change-password and delete have a can-execute predicate that reads IsBusy, so
            // they are meant to be disabled while an operation is running.
            SaveCmd = new AsyncRelayCommand(SaveUser, () => !IsBusy);
            ChangePasswordCmd = new AsyncRelayCommand(ChangePassword, () => !IsBusy);
            DeleteUserCmd = new AsyncRelayCommand(DeleteUser, () => !IsBusy);

            // Assigning the reference makes this the same user object that AuthenticationViewModel
            // holds. SaveUser therefore changes that shared object directly.
            CurrentUser = ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser;

            // This runs before the null check below, so a null CurrentUser leaves IsLoyalty null
            // here.
            IsLoyalty = CurrentUser?.Loyalty?.lAllowLoyalty;
            // Both opt-ins start as true for the case with no user. The block below overwrites
            // them with the user's stored values when there is one.
            AllowPromotions = true;
            ReceiveBrasaTixNews = true;
            if (CurrentUser != null)
            {
                FirstName = CurrentUser.FirstName;
                LastName = CurrentUser.LastName;
                Address = CurrentUser.Address;
                Address2 = CurrentUser.Address2;
                City = CurrentUser.City;
                State = CurrentUser.State;
                ZipCode = CurrentUser.ZipCode;
                PhoneNumber = CurrentUser.PhoneNumber;
                MobileNumber = CurrentUser.MobileNumber;
                Company = CurrentUser.Company;
                AllowPromotions = CurrentUser.AllowPromotions;
                ReceiveBrasaTixNews = CurrentUser.ReceiveBrasaTixNews;
                AllowTextMessages = CurrentUser.AllowTextMessages;
            }

            // A user whose loyalty record has lAllowLoyalty false gets both opt-ins forced back to
            // true, whatever was stored. For example, a stored AllowPromotions of false loads as
            // true. A null IsLoyalty leaves the stored values as they are.
            if (IsLoyalty.HasValue && !IsLoyalty.Value)
            {
                AllowPromotions = true;
                ReceiveBrasaTixNews = true;

            }

            // Fills the bindable StatesCollection from Common.LoadStates.
            StatesCollection = Common.LoadStates().ToObservableCollection();
        }

        public AsyncRelayCommand SaveCmd { get; set; }

        public AsyncRelayCommand CancelCmd { get; set; }

        public AsyncRelayCommand ChangePasswordCmd { get; set; }

        public AsyncRelayCommand DeleteUserCmd { get; set; }

        public TalteNorUser CurrentUser
        {
            get => _currentUser;
            set => SetProperty(ref _currentUser, value);
        }

        public bool RememberLogin
        {
            get => _rememberLogin;
            set => SetProperty(ref _rememberLogin, value);
        }

        public ObservableCollection<string> StatesCollection
        {
            get => _statesCollection;
            set => SetProperty(ref _statesCollection, value);
        }

        public string FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value);
        }

        public string LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value);
        }

        public string NewPassword
        {
            get => _newPassword;
            set => SetProperty(ref _newPassword, value);
        }

        public string OldPassword
        {
            get => _oldPassword;
            set => SetProperty(ref _oldPassword, value);
        }

        public bool AllowPromotions
        {
            get => _allowPromotions;
            set => SetProperty(ref _allowPromotions, value);
        }

        public bool ReceiveBrasaTixNews
        {
            get => _receiveBrasaTixNews;
            set => SetProperty(ref _receiveBrasaTixNews, value);
        }

        public string Address
        {
            get => _address;
            set => SetProperty(ref _address, value);
        }

        public string Address2
        {
            get => _address2;
            set => SetProperty(ref _address2, value);
        }

        public string City
        {
            get => _city;
            set => SetProperty(ref _city, value);
        }

        public string State
        {
            get => _state;
            set => SetProperty(ref _state, value);
        }

        public string ZipCode
        {
            get => _zipCode;
            set => SetProperty(ref _zipCode, value);
        }

        public string PhoneNumber
        {
            get => _phoneNumber;
            set => SetProperty(ref _phoneNumber, value);
        }

        public string MobileNumber
        {
            get => _mobileNumber;
            set => SetProperty(ref _mobileNumber, value);
        }

        public string Company
        {
            get => _company;
            set => SetProperty(ref _company, value);
        }

        public bool AllowTextMessages
        {
            get => _allowTextMessages;
            set => SetProperty(ref _allowTextMessages, value);
        }

        /// <summary>
        /// A failed validation returns before IsBusy is set. The edited fields are written onto the
        /// shared CurrentUser before any service call. If the save then fails, that object still
        /// holds the edits.
        /// </summary>
        private async Task SaveUser()
        {
            try
            {
                if(!await ValidateData())
                {
                    return;
                }

                IsBusy = true;

                CurrentUser.FirstName = FirstName;
                CurrentUser.LastName = LastName;
                CurrentUser.Address = Address;
                CurrentUser.Address2 = Address2;
                CurrentUser.City = City;
                CurrentUser.State = State;
                CurrentUser.ZipCode = ZipCode;
                // The user's own PhoneNumber is kept (ValidateData fills a blank one from MobileNumber).
                CurrentUser.PhoneNumber = PhoneNumber;
                CurrentUser.MobileNumber = MobileNumber;
                CurrentUser.Company = Company;
                CurrentUser.AllowPromotions = AllowPromotions;
                CurrentUser.ReceiveBrasaTixNews = ReceiveBrasaTixNews;
                CurrentUser.AllowTextMessages = AllowTextMessages;

                // When there is no current store, outlet code 0 is passed to the rewards login.
                var outlet = ServiceProvider.GetService<OrderViewModel>().CurrentStore;
                var cheetah = ServiceProvider.GetService<Services.TalteNor.Services.CheetahService>();

                //removing from rewards
                if (IsLoyalty.HasValue &&
                    IsLoyalty.Value &&
                    !CurrentUser.Loyalty.lAllowLoyalty)
                {
                    if (!cheetah.IsLoggedIn)
                    {
                        await cheetah.LoginUser(CurrentUser, outlet == null ? 0 : outlet.OutletCode, DeviceInfo.Current.Name ?? "", AppInfo.Current.VersionString);
                    }

                    var cheetahResults = await cheetah.DeleteUser(CurrentUser);
                    if (cheetahResults.HasError)
                    {
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Error", cheetahResults.Error.Message);
                        IsBusy = false;
                        return;
                    }
                }

                // The account is saved only after any rewards removal has succeeded. On error the
                // dialog is shown and the method returns without touching the rewards session.
                var results = await _authenticationService.SaveUser(CurrentUser);
                if (results.HasError)
                {
                    IsBusy = false;
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Error", results.Error.Message);
                    return;
                }
                // The signed-in user is the saved one: the menu's name follows it.
                ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser = CurrentUser;

                // Any open rewards session is closed whether or not the user is a member. Only a
                // member is signed in again below, so the new session carries the saved user.
                if (cheetah.IsLoggedIn)
                {
                    await cheetah.LogoutUser();
                }

                // Only a rewards member is signed in to rewards, as AuthenticationViewModel does.
                if (CurrentUser.Loyalty?.lAllowLoyalty == true)
                {
                    var response = await cheetah.LoginUser(CurrentUser, outlet == null ? 0 : outlet.OutletCode, DeviceInfo.Current.Name ?? "", AppInfo.Current.VersionString);
                    // Errors here are thrown into the catch, which shows "Save User Error" even
                    // though the account save above has already gone through.
                    if (response.HasError) { throw response.Error; }

                    var cheetahCurrent = await cheetah.UpdateUserProfile(CurrentUser);
                    if (cheetahCurrent.HasError) { throw cheetahCurrent.Error; }
                }

                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("", "Account Information Saved");
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Save User Error", ex.Message);
            }
        }

        /// <summary>
        /// The flow is: password popup, server check of the password, yes/no confirmation, rewards
        /// removal for members, app account removal, then cleared settings, logout and navigation
        /// back. Every early return still runs the finally block, which clears IsBusy.
        /// </summary>
        private async Task DeleteUser()
        {
            try
            {
                IsBusy = true;

                var page = new InputPopupPage("Please enter your password to delete this account", "", true);

                // The popup is pushed through the application Dispatcher so the push runs on the
                // UI thread. PageClosedTask then suspends this method until the popup is closed.
                await Microsoft.Maui.Controls.Application.Current.Dispatcher.DispatchAsync(async () =>
                {
                    await Mopups.Services.MopupService.Instance.PushAsync(page, true);
                });

                await page.PageClosedTask;

                var dialog = page.DialogResult;
                // A cancelled popup (Result false) skips everything and only clears IsBusy.
                if (dialog.Result)
                {
                    // The typed password is checked against the account name before the user is
                    // asked to confirm. The same text is sent again to DeleteUser below.
                    var results = await _authenticationService.ValidatePassword(CurrentUser.Name, dialog.InputText);
                    if (results.HasError)
                    {
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Validation", results.Error.Message);
                        return;
                    }

                    // The confirm dialog returns false when declined, and the method then stops
                    // without deleting anything.
                    if (!await ServiceProvider.GetService<IDialog>().ShowDialog("Are you sure you wish to delete your account", "Delete Account", true))
                    {
                        return;
                    }

                    //remove from cheetah
                    if (CurrentUser.Loyalty != null &&
                     CurrentUser.Loyalty.lAllowLoyalty)
                    {
                        var cheetah = ServiceProvider.GetService<Services.TalteNor.Services.CheetahService>();

                        if (!cheetah.IsLoggedIn) 
                        {
                            var outlet = ServiceProvider.GetService<OrderViewModel>().CurrentStore;
                            await cheetah.LoginUser(CurrentUser, outlet == null ? 0 : outlet.OutletCode, DeviceInfo.Current.Name ?? "", AppInfo.Current.VersionString);
                        }

                        if (cheetah.IsLoggedIn)
                        {
                            var cheetahResults = await cheetah.DeleteUser(CurrentUser);
                            if (cheetahResults.HasError)
                            {
                                // A rewards deletion error is thrown into the catch, so the app
                                // account below is not deleted.
                                throw cheetahResults.Error;
                            }

                            await cheetah.LogoutUser();
                        }
                    }

                    var userResults = await _authenticationService.DeleteUser(CurrentUser.Name, dialog.InputText);
                    if (userResults.HasError)
                    {
                        throw userResults.Error;
                    }

                    // A false Result with no error leaves the user signed in and on this page.
                    if (userResults.Result)
                    {
                        // Blanks the stored user name and password and turns off AutoLogin, saves
                        // the settings, then reloads them.
                        var settings = ServiceProvider.GetService<SettingsViewModel>();
                        settings.AutoLogin = false;
                        settings.Password = "";
                        settings.UserName = "";
                        settings.SaveSettings();
                        settings.LoadSettings();

                        // ResetLogin takes the logout result, replaces the shared sign-in state
                        // and broadcasts the login messages.
                        var logoutResults = await _authenticationService.Logout();
                        ServiceProvider.GetService<AuthenticationViewModel>().ResetLogin(logoutResults);

                        await ServiceProvider.GetService<IMobileNavigation>().GoBack();
                    }
                }

                IsBusy = false;


            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Delete User Error", ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// All problems are collected into one StringBuilder and shown in a single dialog. For
        /// example, an empty FirstName and LastName give two lines and a return of false. The
        /// mobile number is only format-checked when it is not empty. A blank PhoneNumber is filled
        /// from MobileNumber even when validation fails.
        /// </summary>
        private async Task<bool> ValidateData()
        {
            StringBuilder sb = new StringBuilder();
            
            if (string.IsNullOrEmpty(FirstName))
            {
                sb.AppendLine("First Name Required");
            }
            
            if (string.IsNullOrEmpty(LastName))
            {
                sb.AppendLine("Last Name Required");
            }
            
            if (!string.IsNullOrEmpty(MobileNumber) && !ValidationFunctions.IsPhoneNumber(MobileNumber))
            {
                sb.AppendLine("Invalid Mobile Number Format");
            }
            
            if (string.IsNullOrEmpty(PhoneNumber))
            {
                PhoneNumber = MobileNumber;
            }

            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                await ServiceProvider.GetService<IDialog>().ShowDialog("Validation Error", sb.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method is public and returns whether the change succeeded. The old and new
        /// passwords are not checked locally; any rejection comes back as a service error. IsBusy
        /// is cleared before the result dialogs are shown.
        /// </summary>
        public async Task<bool> ChangePassword()
        {
            try
            {
                IsBusy = true;

                var results = await ServiceProvider.GetService<IMembershipServiceAsync>().UserChangePassword(new ChangePasswordRequest
                {
                    UserName = CurrentUser.Name,
                    OldPassword = OldPassword,
                    NewPassword = NewPassword
                });

                IsBusy = false;

                if (results.HasError)
                {
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Change Password Error", results.Error.Message);
                    return false;
                }

                await ServiceProvider.GetService<IDialog>().ShowDialog("", "Password changed successfully");

                //update client login
                Settings.Password = NewPassword;

                return true;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Change Password Error", ex.Message);
                return false;
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
