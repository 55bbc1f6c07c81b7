/*
 * Drives the delivery part of mobile ordering: choosing or entering an address, getting a delivery
 * quote, and turning an ASAP or scheduled choice into order times before checkout. SetupViewModel
 * loads the delivery config, the user's saved addresses and a starting selection, and
 * ChangeAddress splits the chosen address into the editable fields. ContinueToDeliveryTime
 * validates and saves the address, fetches a quote through GetQuote, runs the Kount check once per
 * order and opens the time page with an earliest time preset. TimeSelectionContinue then sets the
 * kitchen start and pickup times, checks store hours, saves the order, adds the fee item and goes
 * to checkout. The order itself lives on the shared OrderViewModel, and the config is also pushed
 * into the shared DeliveryHelper.
 */
namespace TalteNor.ViewModel;

using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

/// <summary>
/// Registers with the default messenger in the constructor so that an outlet change reloads the
/// delivery config for the new outlet.
/// </summary>
public class DeliveryViewModel : MobileViewModelBase, IRecipient<OutletChangedMessage>
{
    IDialog _dialog;
    readonly IDataSource _data;
    readonly IAuthenticationServiceAsync _authenticationService;
    /// <summary>
    /// Owns the special-item and delivery-fee line changes made to the current order.
    /// </summary>
    readonly OrderingFunctions _orderFunctions = new();
    readonly OrderViewModel _orderVm;
    /// <summary>
    /// Shared device-check state; it records which order number was last checked and whether
    /// payment is allowed, so the inquiry is not repeated for the same order.
    /// </summary>
    KountInformation _kount;
    AuthenticationViewModel _auth;
    DeliveryConfig _deliveryConfig;
    bool _isEditingMode;
    /// <summary>
    /// Snapshot of the address as last loaded or saved; SaveAddress compares its text with the
    /// edited address to decide whether the stored address number can be kept.
    /// </summary>
    WebDeliveryAddress _originalAddress;
    WebDeliveryAddress _deliveryAddress;
    String _address;
    String _city;
    String _state;
    String _zipCode;
    String _phoneNumber;
    ObservableCollection<WebDeliveryAddress> _deliveryAddresses;
    WebDeliveryAddress _selectedDeliveryAddress;
    /// <summary>
    /// Quote record loaded by GetQuote; its durations and lScheduled flag drive the time
    /// calculations in TimeSelectionContinue.
    /// </summary>
    WebDeliveries _currentQuote;
    String _asapText;
    String _deliveryFeeText;
    String _addressPlaceHolder = "";
    int _deliveryOption;
    /// <summary>
    /// Kitchen prep minutes from the server for the current order total, 0 when the server returns
    /// no record.
    /// </summary>
    int _prepMinutes;
    /// <summary>
    /// Time the user picked for a scheduled delivery; ContinueToDeliveryTime presets it to the
    /// earliest ASAP arrival.
    /// </summary>
    DateTime? _scheduledDeliveryDate;

    public AsyncRelayCommand<WebDeliveryAddress> ChangeSelectedAddressCmd { get; set; }
    public AsyncRelayCommand DeleteWebDeliveryCmd { get; set; }
    public AsyncRelayCommand AddressContinueCmd { get; set; }
    public AsyncRelayCommand TimeSelectionContinueCmd { get; set; }
    public AsyncRelayCommand AddAddressCmd { get; set; }
    public AsyncRelayCommand DeleteAddressCmd { get; set; }
    public AsyncRelayCommand SaveAddressCmd { get; set; }
    public AsyncRelayCommand ClearCmd { get; set; }
    public AsyncRelayCommand<DateTime?> ScheduledDateChangedCmd { get; }

    public DeliveryConfig DeliveryConfig
    {
        get => _deliveryConfig;
        set => SetProperty(ref _deliveryConfig, value);
    }

    public bool IsEditingMode
    {
        get => _isEditingMode;
        set => SetProperty(ref _isEditingMode, value);
    }

    public string Title => "Select or Enter Your Address";

    public string ScreenImage => "";

    public string AddressPlaceHolder
    {
        get => _addressPlaceHolder;
        set => SetProperty(ref _addressPlaceHolder, value);
    }

    public WebDeliveryAddress OriginalAddress
    {
        get => _originalAddress;
        set => SetProperty(ref _originalAddress, value);
    }

    public WebDeliveryAddress DeliveryAddress
    {
        get => _deliveryAddress;
        // Setting a non-null address shows "Enter Address"; the Address setter also writes this
        // placeholder, so whichever property is set last decides the text.
        set
        {
            SetProperty(ref _deliveryAddress, value);
            AddressPlaceHolder = value == null ? "" : "Enter Address";
        }
    }

    public String Address
    {
        get => _address;
        set
        {
            SetProperty(ref _address, value);
            AddressPlaceHolder = value == null ? "" : "Address";
        }
    }

    public String City
    {
        get => _city;
        set => SetProperty(ref _city, value);
    }

    public String State
    {
        get => _state;
        set => SetProperty(ref _state, value);
    }

    public String ZipCode
    {
        get => _zipCode;
        set => SetProperty(ref _zipCode, value);
    }

    public String PhoneNumber
    {
        get => _phoneNumber;
        set => SetProperty(ref _phoneNumber, value);
    }

    public ObservableCollection<WebDeliveryAddress> DeliveryAddresses
    {
        get => _deliveryAddresses;
        set => SetProperty(ref _deliveryAddresses, value);
    }

    public WebDeliveryAddress SelectedDeliveryAddress
    {
        get => _selectedDeliveryAddress;
        set => SetProperty(ref _selectedDeliveryAddress, value);
    }

    public WebDeliveries CurrentQuote
    {
        get => _currentQuote;
        set => SetProperty(ref _currentQuote, value);
    }

    public String ASAPText
    {
        get => _asapText;
        set => SetProperty(ref _asapText, value);
    }

    public String DeliveryFeeText
    {
        get => _deliveryFeeText;
        set => SetProperty(ref _deliveryFeeText, value);
    }

    public int DeliveryOption
    {
        get => _deliveryOption;
        set => SetProperty(ref _deliveryOption, value);
    }

    public int PrepMinutes
    {
        get => _prepMinutes;
        set => SetProperty(ref _prepMinutes, value);
    }

    public DateTime? ScheduledDeliveryDate
    {
        get => _scheduledDeliveryDate;
        set => SetProperty(ref _scheduledDeliveryDate, value);
    }

    public DeliveryViewModel(DeliveryHelper config, AuthenticationViewModel auth, IAuthenticationServiceAsync authenticationService)
    {
        DeliveryConfig = config?.DeliveryConfig;
        _authenticationService = authenticationService;
        _auth = auth;
        _kount = ServiceProvider.GetService<KountInformation>();
        _data = ServiceProvider.GetService<IDataSource>();
        _dialog = ServiceProvider.GetService<IDialog>();
        _orderVm = ServiceProvider.GetService<OrderViewModel>();
        // Every command can run only while IsBusy is false.
        ChangeSelectedAddressCmd = new AsyncRelayCommand<WebDeliveryAddress>(ChangeAddress, r => !IsBusy);
        DeleteWebDeliveryCmd = new AsyncRelayCommand(DeleteDelivey, () => !IsBusy);
        AddAddressCmd = new AsyncRelayCommand(AddAddress, () => !IsBusy);
        AddressContinueCmd = new AsyncRelayCommand(ContinueToDeliveryTime, () => !IsBusy);
        DeleteAddressCmd = new AsyncRelayCommand(DeleteAddress, () => !IsBusy);
        SaveAddressCmd = new AsyncRelayCommand(() => SaveAddress(true), () => !IsBusy);
        ClearCmd = new AsyncRelayCommand(Clear, () => !IsBusy);
        DeleteWebDeliveryCmd = new AsyncRelayCommand(DeleteWebDelivery, () => !IsBusy);
        TimeSelectionContinueCmd = new AsyncRelayCommand(TimeSelectionContinue, () => !IsBusy);
        WeakReferenceMessenger.Default.Register(this);
    }

    /// <summary>
    /// Must be async void to satisfy the messenger interface, so the try block keeps any exception
    /// from escaping into the caller's context; messages with no outlet value are ignored.
    /// </summary>
    public async void Receive(OutletChangedMessage message)
    {
        try
        {
            if (message != null && message.Value != null)
            {
                await LoadConfiguration(message.Value.OutletCode);
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Runs when the user confirms ASAP or a scheduled time. The order matters: a scheduled choice
    /// is re-quoted first, prep time is fetched next, the times are derived from both, store hours
    /// are checked against the pickup time, and only then is the quote type and order saved and the
    /// fee added. Any step that fails stops before navigation.
    /// </summary>
    async Task TimeSelectionContinue()
    {
        try
        {
            IsBusy = true;
            await _orderFunctions.DeleteSpecialItems(true, true);
            // A scheduled quote must be refreshed for the exact chosen time, converted with the
            // order's UTC offset, because the earlier quote from ContinueToDeliveryTime was
            // requested with no time.
            if (CurrentQuote.lScheduled)
            {
                var resultScheduled = await GetQuote(Common.GetLocalDateTime(ScheduledDeliveryDate!.Value, Math.Abs(_orderVm.CurrentOrder.nlUtcOffset)));
                if (resultScheduled.HasError)
                {
                    IsBusy = false;
                    await _dialog.ShowDialog("Error", resultScheduled.Error, false);
                    return;
                }

                // GetQuote replaces CurrentQuote with a freshly loaded record, so the scheduled
                // flag is set again on the new object.
                CurrentQuote.lScheduled = true;
            }

            var prepResult = await _data.DeliveryPrepTime(_orderVm.CurrentOrder.ncGrossTotal!.GetValueOrDefault());
            if (prepResult.HasError)
            {
                throw prepResult.Error;
            }

            _orderVm.CurrentOrder.nbClosedDestination = 1;
            PrepMinutes = prepResult.Result == null ? 0 : prepResult.Result.nlMinutes;
            if (CurrentQuote.lScheduled)
            {
                var scheduledDate = Common.GetLocalDateTime(ScheduledDeliveryDate!.Value, Math.Abs(_orderVm.CurrentOrder.nlUtcOffset));
                _orderVm.MobileOrderType = (int)OrderType.DELIVERYSCHEDULED;
                // Works backward from the chosen arrival time. With arrival at 18:00, 20 prep
                // minutes, 40 delivery minutes and 10 pickup minutes, the travel leg is 30
                // minutes, pickup becomes 17:30 and the kitchen start becomes 17:10.
                _orderVm.CurrentOrder.dDelayedOrderTime = scheduledDate.AddMinutes(PrepMinutes * -1).AddMinutes((CurrentQuote.nlDeliveryDurationMinutes - CurrentQuote.nlPickupDurationMinutes) * -1);
                _orderVm.CurrentOrder.dPickupDateTime = scheduledDate.AddMinutes((CurrentQuote.nlDeliveryDurationMinutes - CurrentQuote.nlPickupDurationMinutes) * -1);
            }
            else
            {
                var current = Common.GetLocalDateTime(DateTime.Now, Math.Abs(_orderVm.CurrentOrder.nlUtcOffset));
                // For ASAP orders, if prep is shorter than the courier's pickup lead time, the
                // kitchen start is pushed back so food is not ready long before the courier comes.
                // Pickup is when the food is ready, the later of the two. For example, 10 prep
                // minutes with a 25 minute pickup delays the start by 15 minutes and sets pickup at
                // now plus 25.
                if (PrepMinutes < CurrentQuote.nlPickupDurationMinutes)
                {
                    _orderVm.CurrentOrder.dDelayedOrderTime = current.AddMinutes(CurrentQuote.nlPickupDurationMinutes - PrepMinutes);
                    _orderVm.CurrentOrder.dPickupDateTime = current.AddMinutes(CurrentQuote.nlPickupDurationMinutes);
                }
                else
                {
                    _orderVm.CurrentOrder.dDelayedOrderTime = current;
                    _orderVm.CurrentOrder.dPickupDateTime = current.AddMinutes(PrepMinutes);
                }
            }
        
            // The pickup time just set decides whether the store can take the order; on false the
            // dialog has already been shown by the check.
            if (!(await CheckForClosedStoreHours(_orderVm.CurrentOrder.dPickupDateTime!.GetValueOrDefault())))
            {
                IsBusy = false;
                return;
            }

            var websStoreresult = await ServiceProvider.GetService<IDataSource>().UpdateDeliveryQuoteType(_orderVm.CurrentOrder, CurrentQuote.lScheduled);

            if (websStoreresult.HasError)
            {
                throw websStoreresult.Error;
            }

            _orderVm.CurrentOrder.nbClosedDestination = 1;

            var Openresult = await ServiceProvider.GetService<IDataSource>().SaveOpenOrder(_orderVm.CurrentOrder);

            if (Openresult.HasError)
            {
                throw Openresult.Error;
            }

            // The fee line is added only when no order item carries the configured fee sales item,
            // so returning to this step does not add a second fee.
            if (!_orderVm.CurrentOrder.OpenOrderItems.Any(q=>q.nlSalesItem == _deliveryConfig.DeliveryFeeSalesItem))
            {
              await _orderFunctions.AddDeliveryFeeOrder(_deliveryConfig.DeliveryFeePlu);
            }

            IsBusy = false;
            await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.CheckoutPage);
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
    }

    /// <summary>
    /// Returns true only when the store is open at the pickup time and still open after the
    /// configured cut-off minutes. Each time is sent to LoadStoreClosedTimes, and any returned
    /// record means that time falls in a closed period. For example, with a 30 minute cut-off and
    /// pickup at 21:45 before a 22:00 close, the 22:15 check finds a closed period while pickup
    /// does not, giving the not-enough-time message. Errors are shown here and also return false.
    /// </summary>
    private async Task<bool> CheckForClosedStoreHours(DateTime pickupDateTime)
    {
        try
        {
            if (_orderVm.CurrentOrder == null)
            {
                return false;
            }

            // Converts the pickup time with the order's UTC offset before both closed-time
            // lookups.
            pickupDateTime = Common.GetLocalDateTime(pickupDateTime, _orderVm.CurrentOrder.nlUtcOffset);
            var cutoffMins = pickupDateTime.AddMinutes( _orderVm.CurrentStore.nlDeliveryCutOffMinutes);            
            var pickupResult = await _data.LoadStoreClosedTimes(_orderVm.CurrentOrder.nlOutletCode, pickupDateTime, 0);
            var cutoffMinResult = await _data.LoadStoreClosedTimes(_orderVm.CurrentOrder.nlOutletCode, cutoffMins, 0);

            if (pickupResult.HasError)
            {
                throw pickupResult.Error;
            }

            if (cutoffMinResult.HasError)
            {
                throw cutoffMinResult.Error;
            }

            // The cut-off time is closed but pickup is not, so the store is open now but closes
            // too soon.
            if (cutoffMinResult.Results.Any() && !pickupResult.Results.Any())
            {
                var message = "Sorry, there is not enough time before closing for this ASAP order";
                await _dialog.ShowDialog("Validation", message, false);
                return false;
            }

            if (pickupResult.Results.Any())
            {
                var message = "Sorry, the store is not open";
                await _dialog.ShowDialog("Validation", message, false);
                return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
            return false;
        }
    }

    /// <summary>
    /// Removes the server's delivery record for the current order; nothing happens when there is no
    /// order.
    /// </summary>
    async Task DeleteWebDelivery()
    {
        try
        {
            if (_orderVm == null || _orderVm.CurrentOrder == null)
            {
                return;
            }

            var result = await _data.DeleteWebDelivery(_orderVm.CurrentOrder);
            if (result.HasError)
            {
                throw result.Error;
            }
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
    }

    /// <summary>
    /// Returns the quote record for SelectedDeliveryAddress, with an error result instead of an
    /// exception for any failure. The order is saved first when it has no online ID, so the quote
    /// request can refer to a stored order tied to the signed-in user. On success it also fills
    /// CurrentQuote and the ASAP and fee texts the time page shows.
    /// </summary>
    public async Task<LoadSingleResult<WebDeliveries>> GetQuote(DateTime? scheduledDateTime)
    {
        try
        {
            if (_orderVm.CurrentOrder == null || _orderVm.CurrentOrder.nlOnlineID == null)
            {
                _orderVm.CurrentOrder.nlOnlineID = _auth?.CurrentUser?.OnlineID;
                var saveResult = await _data.SaveOpenOrder(_orderVm.CurrentOrder);
                if (saveResult.HasError)
                {
                    return new LoadSingleResult<WebDeliveries> { HasError = true, Error = saveResult.Error };
                }
            }

            var quoteResult = await _data.GetDeliveryQuoteByAddressId(_orderVm.CurrentOrder, SelectedDeliveryAddress.nlAddressNumber, scheduledDateTime);
            if (quoteResult.HasError)
            {
                throw quoteResult.Error;
            }

            // The quote call returns a string; any non-empty text is a message from the server
            // that no quote could be made, and it becomes the error shown to the user.
            if (!string.IsNullOrEmpty(quoteResult.Result))
            {
                return new LoadSingleResult<WebDeliveries>
                {
                    HasError = true, Error = new Exception(quoteResult.Result)
                };
            }

            // The quote itself is read back as the order's delivery record rather than taken from
            // the quote call.
            var result = await _data.Deliveries(_orderVm.CurrentOrder);
            if (result.HasError)
            {
                throw result.Error;
            }

            CurrentQuote = result.Result;

            if (CurrentQuote == null)
            {
                return new LoadSingleResult<WebDeliveries> { HasError = true, Error = new Exception("No Delivery Quote Record Found") };
            }

            // For example, a 45 minute delivery gives "ASAP (45 mins)", and a fee value of 3.5
            // gives "$3.50 Delivery Fee".
            ASAPText = $"ASAP ({CurrentQuote.nlDeliveryDurationMinutes} mins)";
            DeliveryFeeText = $"${_deliveryConfig.DeliveryFeeValue.ToString("0.00")} Delivery Fee";

            return new LoadSingleResult<WebDeliveries> { Result = result.Result };

        }
        catch (Exception ex)
        {
            IsBusy = false;
            return new LoadSingleResult<WebDeliveries> { HasError = true, Error = ex };
        }
    }

    /// <summary>
    /// Runs when the user continues from the address page: validates the fields, updates the user's
    /// phone number if it changed, saves the address, quotes it, runs the device check and then
    /// either moves to time selection or offers pickup instead.
    /// </summary>
    async Task ContinueToDeliveryTime()
    {
        try
        {
            IsBusy = true;
            var validateResult = ValidateAddress();
            if (validateResult.HasError)
            {
                IsBusy = false;
                await _dialog.ShowDialog("Validation", validateResult.Error.Message, false);
                return;
            }

            // A changed phone number is written to both the mobile and phone fields of the user
            // and saved before the address, so a failed user save stops the step.
            if (PhoneNumber != _auth.CurrentUser.PhoneNumber)
            {
                _auth.CurrentUser.MobileNumber = PhoneNumber;
                _auth.CurrentUser.PhoneNumber = PhoneNumber;
                var updateResult = await _authenticationService.SaveUser(_auth.CurrentUser);
                if (updateResult.HasError)
                {
                    throw updateResult.Error;
                }
            }

            // Builds the address text in the same comma-joined form SaveAddress writes, so its
            // comparison with OriginalAddress sees an unedited address as unchanged and keeps its
            // address number.
            DeliveryAddress.tAddress = $"{ Address },{City },{State },{ZipCode }";
            // A failed save has shown its error and ends this step.
            if (!await SaveAddress(false))
                return;
            // SaveAddress clears IsBusy when it succeeds, so it is set again for the quote and
            // check that follow.
            IsBusy = true;
            // GetQuote reads the address number from SelectedDeliveryAddress, so the saved address
            // is copied there before quoting.
            SelectedDeliveryAddress = DeliveryAddress.Clone();
            LoadSingleResult<WebDeliveries>? result = await GetQuote(null);
            if (result.HasError)
            {
                await _dialog.ShowDialog("Delivery Information", result.Error.Message, false);
                IsBusy = false;
                return;
            }

            // The inquiry runs once per order number; the result is stored in the shared Kount
            // state and saved, so later visits for the same order reuse AllowPay.
            if (_kount.LastOrderNoChecked != _orderVm.CurrentOrder.nlOrderNumber)
            {
                var kountResult = false;
                kountResult = await ServiceProvider.GetService<IDataSource>().KountInquiry(_kount.DeviceData, _orderVm.CurrentOrder);

                DorverenHelper.DorverenDebug($"Kount Result: {kountResult}", true);

                _kount.KountChecked = true;
                _kount.LastOrderNoChecked = _orderVm.CurrentOrder.nlOrderNumber;
                _kount.AllowPay = kountResult;
                _kount.Save();
            }

            // When payment is not allowed the order is switched to pickup before asking the user,
            // so it stays a pickup order whichever answer is chosen.
            if (_kount != null && !_kount.AllowPay)
            {
                IsBusy = false;
                _orderVm.MobileOrderType = (int)OrderType.PICKUP;
                _orderVm.CurrentOrder.nlMobileOrderType = (int)OrderType.PICKUP;

                var switchContinue = await ServiceProvider.GetService<IDialog>().ShowDialog("Information", "Delivery is not available at this time, would you like to place your order for pickup?", true);

                if (switchContinue)
                {
                    await _orderFunctions.DeleteSpecialItems(true, true);
                    await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.CheckoutPage);
                }
                else
                {
                    await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.MenuPage);
                }

                return;
            }

            IsBusy = false;
            // Drops the seconds count from the current time and adds the delivery duration to
            // preset the earliest delivery time; for example, 12:34:56 with 30 minutes gives
            // 13:04.
            var date = DateTime.Now;
            date = date.AddSeconds(DateTime.Now.Second * -1);
            var min = date.AddMinutes(CurrentQuote.nlDeliveryDurationMinutes);
            ScheduledDeliveryDate = min;
            await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.DeliveryTimeSelectionPage);
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
    }

    /// <summary>
    /// Checks every field and collects all problems, one per line, so the user sees them together;
    /// the phone format is checked only when a number was entered. Result is true only when no
    /// message was added.
    /// </summary>
    private LoadSingleResult<bool> ValidateAddress()
    {
        StringBuilder message = new StringBuilder();

        if (string.IsNullOrEmpty(Address))
        {
            message.AppendLine("You must enter an address");
        }

        if (string.IsNullOrEmpty(City))
        {
            message.AppendLine("You must enter a city");
        }

        if (string.IsNullOrEmpty(State))
        {
            message.AppendLine("You must enter a state");
        }

        if (string.IsNullOrEmpty(ZipCode))
        {
            message.AppendLine("You must enter a zip code");
        }

        if (string.IsNullOrEmpty(PhoneNumber))
        {
            message.AppendLine("phone number required");
        }
        else if (!ValidationFunctions.IsPhoneNumber(PhoneNumber))
        {
            message.AppendLine("Invalid Phone Number Format");
        }

        if (!string.IsNullOrEmpty(message.ToString()))
        {
            return new LoadSingleResult<bool> { Error = new Exception(message.ToString()), HasError = true, Result = false };
        }

        return new LoadSingleResult<bool> { Result = true };
    }

    /// <summary>
    /// Deletes the address on the server for the signed-in user, removes it from the list, then
    /// selects the default or first remaining address.
    /// </summary>
    private async Task DeleteAddress()
    {
        try
        {
            IsBusy = true;
            var result = await _data.DeleteAddress(_auth.CurrentUser.OnlineID.ToString(), DeliveryAddress.nlAddressNumber);
            if (result.HasError)
            {
                throw result.Error;
            }

            DeliveryAddresses.Remove(DeliveryAddress);
            await GetDefaultAddress();

            IsBusy = false;
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Add Address Error", ex, false);
        }
    }

    /// <summary>
    /// Blanks the fields and starts a new address owned by the current user, with the phone number
    /// prefilled from the mobile number or, when that is empty, the phone number.
    /// </summary>
    private async Task Clear()
    {
        try
        {
            Address = "";
            City = "";
            State = "";
            ZipCode = "";
            PhoneNumber = string.IsNullOrEmpty(_auth.CurrentUser.MobileNumber) ? _auth.CurrentUser.PhoneNumber : _auth.CurrentUser.MobileNumber;
            DeliveryAddress = new WebDeliveryAddress { niDeliverableAction = 1, nlOnlineID = _auth.CurrentUser.OnlineID };
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Add Address Error", ex, false);
        }
    }

    /// <summary>
    /// Prepares an empty address for entry in the same way as Clear: blank fields, phone prefilled,
    /// and a new address record for the current user.
    /// </summary>
    private async Task AddAddress()
    {
        try
        {
            Address = "";
            City = "";
            State = "";
            ZipCode = "";
            PhoneNumber = string.IsNullOrEmpty(_auth.CurrentUser.MobileNumber) ? _auth.CurrentUser.PhoneNumber : _auth.CurrentUser.MobileNumber;
            DeliveryAddress = new WebDeliveryAddress { niDeliverableAction = 1, nlOnlineID = _auth.CurrentUser.OnlineID };
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Add Address Error", ex, false);
        }
    }

    /// <summary>
    /// Loads an address into the editable fields; a null address or the one already shown is
    /// ignored.
    /// </summary>
    private async Task ChangeAddress(WebDeliveryAddress address)
    {
        try
        {
            if (address == null)
            {
                return;
            }

            if (DeliveryAddress == address)
            {
                return;
            }

            // The stored text is split on commas into address, city, state and zip in that order;
            // with fewer parts the remaining fields keep their previous values, and parts beyond
            // four are ignored.
            string[] parts = address.tAddress.Split(',');

            if (parts.Length > 0)
            {
                Address = parts[0];
            }

            if (parts.Length > 1)
            {
                City = parts[1];
            }

            if (parts.Length > 2)
            {
                State = parts[2];
            }

            if (parts.Length > 3)
            {
                ZipCode = parts[3];
            }

            DeliveryAddress = address;
            // Keeps a copy of the address as loaded, so SaveAddress can tell whether its text was
            // edited.
            OriginalAddress = address.Clone();
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
    }

    /// <summary>
    /// Saves DeliveryAddress and returns true on success; every failure shows a dialog and returns
    /// false. Validation runs only when asked, because ContinueToDeliveryTime has already
    /// validated.
    /// </summary>
    private async Task<bool> SaveAddress(bool validate = false)
    {
        try
        {
            IsBusy = true;

            if (validate)
            {
                var validateResult = ValidateAddress();

                if (validateResult.HasError)
                {
                    IsBusy = false;
                    await _dialog.ShowDialog("Validation", validateResult.Error.Message, false);
                    return false;
                }
            }

            // An unedited address keeps its stored number; any change in the text sends it with
            // number 0.
            if (OriginalAddress != null && OriginalAddress.tAddress == DeliveryAddress.tAddress)
            {
                DeliveryAddress.nlAddressNumber = OriginalAddress.nlAddressNumber;
            }
            else
            {
                DeliveryAddress.nlAddressNumber = 0;
            }

            DeliveryAddress.tAddress = $"{Address},{City},{State},{ZipCode}";
            var result = await _data.SaveDeliveryAddress(DeliveryAddress);
            if (result.HasError)
            {
                throw result.Error;
            }

            // The server's saved record replaces the edited object, carrying its assigned number
            // and default flag.
            DeliveryAddress = result.Result;
            if (DeliveryAddress.lDefaultAddress)
            {
                // Only one address may be the default, so the flag is cleared on every other
                // address in the list.
                DeliveryAddresses.Where(q => q != DeliveryAddress).ForEach(q => q.lDefaultAddress = false);
            }

            // The list is matched by address number, so re-saving an existing address does not add
            // it twice.
            if (!DeliveryAddresses.Any(q => q.nlAddressNumber == DeliveryAddress.nlAddressNumber))
            {
                DeliveryAddresses.Add(DeliveryAddress);
            }

            OriginalAddress = DeliveryAddress.Clone();
            IsBusy = false;
            return true;
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Save Address Error", ex, false);
            return false;
        }
    }

    /// <summary>
    /// Prepares the address page: prefills the phone number, loads the config for the current store
    /// or outlet 0 when there is none, loads the user's addresses sorted by text in descending
    /// order, and selects the default or first address, or starts a blank one when the user has
    /// none.
    /// </summary>
    public async Task SetupViewModel()
    {
        try
        {
            IsBusy = true;
            PhoneNumber = string.IsNullOrEmpty(_auth.CurrentUser.MobileNumber) ? _auth.CurrentUser.PhoneNumber : _auth.CurrentUser.MobileNumber;
            await LoadConfiguration(_orderVm.CurrentStore == null ? 0 : _orderVm.CurrentStore.OutletCode);
            var result = await _data.DeliveryAddresses(_auth.CurrentUser.OnlineID.ToString());
            if (result.HasError)
            {
                throw result.Error;
            }

            var addresses = new ObservableCollection<WebDeliveryAddress>(result.Results.OrderByDescending(q => q.tAddress));
            DeliveryAddresses = addresses;

            if (addresses.Any())
            {
                await GetDefaultAddress();
            }
            else
            {
                DeliveryAddress = new WebDeliveryAddress { niDeliverableAction = 1, nlOnlineID = _auth.CurrentUser.OnlineID };
            }

            IsBusy = false;
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error", ex, false);
        }
    }

    /// <summary>
    /// Loads the delivery config for an outlet and stores it both in the shared DeliveryHelper and
    /// in this view model. Failures are only logged, which leaves the previous config in place.
    /// </summary>
    public async Task LoadConfiguration(int outletCode)
    {
        try
        {
            var result = await _data.GetDeliveryConfig(outletCode);
            if (result.HasError)
            {
                throw result.Error;
            }
            var dc = result.Result;

            var deliveryHelper = ServiceProvider.GetService<DeliveryHelper>();
            deliveryHelper.DeliveryConfig = dc;
            DeliveryConfig = dc;
        }
        catch (Exception ex)
        {
            DorverenHelper.DorverenDebug(ex, true);
        }
    }

    /// <summary>
    /// Selects the address flagged as default, or the first one when none is flagged; an empty list
    /// leaves the current selection unchanged.
    /// </summary>
    private async Task GetDefaultAddress()
    {

        WebDeliveryAddress address = null;
        if (DeliveryAddresses.Any()) 
        { 
            address = DeliveryAddresses.FirstOrDefault(q => q.lDefaultAddress);
            if (address == null)
            {
                address = DeliveryAddresses.FirstOrDefault();
            }
        }     
        
        if (address != null)
        {
            await ChangeAddress(address);
        }
    }

    /// <summary>
    /// Removes the server's delivery record only for scheduled pickup or scheduled delivery orders;
    /// the call's result is not checked.
    /// </summary>
    async Task DeleteDelivey()
    {
        try
        {
            if (_orderVm.CurrentOrder != null)
            {
                if (_orderVm.MobileOrderType == (int)OrderType.SCHEDULEDPICKUP || _orderVm.MobileOrderType == (int)OrderType.DELIVERYSCHEDULED)
                {
                    await _data.DeleteWebDelivery(_orderVm.CurrentOrder);
                }
            }
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await _dialog.ShowDialog("Error Deleting Web Delivery", ex, false);
        }
    }

    /// <summary>
    /// Drops the dialog reference before the base cleanup runs.
    /// </summary>
    public override void Cleanup()
    {
        _dialog = null;
        base.Cleanup();
    }
}
