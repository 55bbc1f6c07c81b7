using CommunityToolkit.Mvvm.Input;
namespace TalteNor.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using CommunityToolkit.Mvvm.Input;
    using Microsoft.Maui.Devices;
    using TalteNor.Helpers;
    using TalteNor.Interfaces;
    using TalteNor.Model;
    using TalteNor.ViewModel.Interfaces;
    using SolleVia.Mobile.Data;
    using SolleVia.Mobile.Data.Model;
    #if !IN_CASHLESS_MODE
    using TalteNor;
    #endif
    using IDialog = TalteNor.ViewModel.Interfaces.IDialog;


    public class CheckoutViewModel : MobileViewModelBase
    {
        /// <summary>
        ///  We need this here so that we can click on the Paypal button
        ///  Once per payment and not keep clicking on it.
        /// </summary>
        public bool PayPalPaymentInProgress = false;

        /// <summary>
        ///     We need this to perform the FlyBuy Post
        /// </summary>
        private WebRadiusMapping radiusSite = null;

        /// <summary>
        ///     Variables we need to perform and check things.
        /// </summary>
        private readonly OrderViewModel _orderVm;

        private readonly IApplePay _applePay;

        private IBrainTreePay _brainTreePay;



        /// <summary>
        ///     Kount Variables
        /// </summary>
        private KountInformation _kount;


        /// <summary>
        ///     These are delivery distance limits and charge breakdowns for
        ///     Global Delivery Charge Calculations.
        /// </summary>
        public DeliveryViewModel _delivery;

        /// <summary>
        ///     Helper Functions.
        /// </summary>
        private OrderingFunctions _orderingFunctions;


        /// <summary>
        ///     This is capacity data and if true the order must be changed from the capcity dialog.
        /// </summary>
        private bool _isCapacityOrder;


        /// <summary>
        ///     Needed to show coupons
        /// </summary>
        private bool _showCoupons;

        /// <summary>
        ///     This is the collection of coupons.
        /// </summary>
        private ObservableCollection<ValralioOffer> _appliedCoupons = new ObservableCollection<ValralioOffer>();

        /// <summary>
        ///     These are the auto descriptions that decide what should be shown or not
        /// </summary>
        private ObservableCollection<DriveThruAutoDescription> _autoDescriptions =
            new ObservableCollection<DriveThruAutoDescription>();

        /// <summary>
        ///     This is the CarInfo object for Curb Side Pickup
        /// </summary>
        private CarInformation _carInfo;


        /// <summary>
        ///     Make the curbside order available on the page
        /// </summary>
        private bool _isShowCurbSidePickup = false;

        /// <summary>
        ///     This is whether we turn on curb side pickup on the order or not.
        /// </summary>
        private bool _isCurbSidePickup = false;

        /// <summary>
        ///     This pick up area selected for DriveThru
        /// </summary>
        private OutletPickupArea _selectedPickupArea;

        /// <summary>
        ///     This is the selection list for Drive Thru pickup
        /// </summary>
        private ObservableCollection<OutletPickupArea> _pickupAreas = new ObservableCollection<OutletPickupArea>();


        private ObservableCollection<SalesArea> _salesAreas = new ObservableCollection<SalesArea>();

        private bool _isApplePaySupported = false;

        /// <summary>
        ///     This shows if the order can be paid for by Electronic payments or Not.
        /// </summary>
        private bool _allowPayNow = true;

        private PaymentMethods _paymentMethod = PaymentMethods.PayAtStore;

        private bool _paymentInProgress = false;

        private StoreLocation _storeLocation = null;

        private Outlet _store = null;

        private string _addressLine1;

        private string _addressLine2;

        private SalesArea _selectedArea;

        private bool _allowPayAtStore = false;


        private string _storeLocalTimeFormatted;

        private int _currentUtcOffSet;

        private DateTime _scheduleDateTime;

        private int _prepTimeMinutes;

        private bool _hasUnavailableItems;

        /// <summary>
        /// The coupon code stored against the view model
        /// </summary>
        private string _couponCode = null;

        /// <summary>
        /// The instructions stored against the view model
        /// </summary>
        private string _instructions = null;


        public CheckoutViewModel(DeliveryViewModel deliveryViewModel)
        {
            _delivery = deliveryViewModel;               //Required for Global Delivery Times
            _orderingFunctions = new OrderingFunctions();
            #if !IN_CASHLESS_MODE
            //New Unified SDK
            if (ServiceProvider.IsServiceRegistered<IBrainTreePay>())
            {
                _brainTreePay = ServiceProvider.GetService<IBrainTreePay>();
            }
            #endif

            if (ServiceProvider.IsServiceRegistered<KountInformation>())
            {
                _kount = ServiceProvider.GetService<KountInformation>();
            }

            if (ServiceProvider.IsServiceRegistered<IApplePay>())
            {
                _applePay = ServiceProvider.GetService<IApplePay>();
                if (_applePay != null)
                {
                    if (_applePay.CanPay() && _applePay.CanPayNet())
                    {
                        IsApplePaySupported = true;
                        _applePay.OnApplePayEvent += ApplePay_OnApplePayEvent;
                    }
                    else
                    {
                        if (System.Diagnostics.Debugger.IsAttached)
                        {
                            IsApplePaySupported = true;
                            _applePay.OnApplePayEvent += ApplePay_OnApplePayEvent;
                        }
                    }
                }
            }

            _orderVm = ServiceProvider.GetService<OrderViewModel>();

            AddCouponCmd = new AsyncRelayCommand(
                () => this.AddCoupon(),
                () => { return (!IsBusy); });

            DestinationAreaChangedCmd = new AsyncRelayCommand<SalesArea>(
                                                   (cat) => this.DestinationAreaChanged(cat),
                                                   (cat) => { return (!IsBusy); });

            ValidateCheckCmd = new AsyncRelayCommand(
                                                   () => this.ValidateCheck(),
                                                   () => { return (!IsBusy); });

            ClearOpenOrderCmd = new RelayCommand(
                                                   () => {
                                                       _orderVm.CurrentOrder = null;

                                                   },
                                                   () => { return (!IsBusy); });

            PayAtStoreCmd = new AsyncRelayCommand(
                                                   () => this.ProcessCashPayment(),
                                                   () => { return (!IsBusy); });

            PayPalPaymentCmd = new AsyncRelayCommand(
                                                   () => this.ProcessPayPallPayment(),
                                                   () => { return (!PayPalPaymentInProgress); });

            PayPalPaymentCanceledCmd = new AsyncRelayCommand(
                                                   () => this.PayPalPaymentCancelled(),
                                                   () => { return (!IsBusy); });

            PayPalPaymentCompletedCmd = new AsyncRelayCommand(
                                                   () => this.PayPalPaymentCompleted(),
                                                   () => { return (!IsBusy); });

            PayPalPaymentErrorCmd = new AsyncRelayCommand<string>(
                                               (error) => this.PayPalPaymentError(error),
                                               (error) => { return (!IsBusy); });

            RedeemCouponCmd = new AsyncRelayCommand(
                                                   () => this.RedeemCoupons(),
                                                   () => { return (!IsBusy); });

            CancelRedeemCmd = new RelayCommand(
                                                   () => {
                                                       ShowCoupons = false;
                                                   },
                                                   () => { return (!IsBusy); });

            ApplePayCmd = new AsyncRelayCommand(
                                                   () => this.ApplePay(),
                                                   () => { return (!IsBusy); });

            AddTipCmd = new AsyncRelayCommand(
                       () => { return this.AddTip(); },
                       () => { return (!IsBusy); });


            SaveExtraInformationCmd = new AsyncRelayCommand(
                                       () => this.SaveExtraInfo(),
                                       () => { return (!IsBusy); });


            ScheduledDateTimeChangedCmd = new AsyncRelayCommand<DateTime?>(
                                            (date) => this.ScheduledDateTimeChanged(date),
                                            (date) => { return (!IsBusy); });
       }

        /// <summary>
        ///     Cancel the coupon redemption
        /// </summary>
        public RelayCommand CancelRedeemCmd { get; set; }


        /// <summary>
        ///     Redeem all applied coupons
        /// </summary>
        public AsyncRelayCommand RedeemCouponCmd { get; set; }

        /// <summary>
        ///     PayPal Payment Process
        /// </summary>
        public AsyncRelayCommand PayPalPaymentCmd { get; set; }


        /// <summary>
        ///     Pay at Store As a cash payment
        /// </summary>
        public AsyncRelayCommand PayAtStoreCmd { get; set; }


        /// <summary>
        /// Add a coupon code to the specified order
        /// </summary>
        public AsyncRelayCommand AddCouponCmd { get; set; }


        /// <summary>
        /// Change the Trading destination
        /// </summary>
        public AsyncRelayCommand<SalesArea> DestinationAreaChangedCmd { get; set; }

        /// <summary>
        ///     This is the command to save the instructions.
        /// </summary>
        public AsyncRelayCommand SaveExtraInformationCmd { get; set; }

        /// <summary>
        /// This is the command if PayPal payment is Cancelled
        /// </summary>
        public AsyncRelayCommand PayPalPaymentCanceledCmd { get; set; }


        /// <summary>
        /// This is the command if PayPal payment is completed
        /// </summary>
        public AsyncRelayCommand PayPalPaymentCompletedCmd { get; set; }

        /// <summary>
        /// This is PayPal Payment Error command
        /// </summary>
        public AsyncRelayCommand<string> PayPalPaymentErrorCmd { get; set; }

        /// <summary>
        /// This handles when the pickup time is changed
        /// </summary>
        public AsyncRelayCommand<DateTime?> ScheduledDateTimeChangedCmd { get; set; }

        /// <summary>
        /// Validate this check and move to the next view to payment process
        /// </summary>
        public AsyncRelayCommand ValidateCheckCmd { get; set; }


        /// <summary>
        /// Clear the current open order of the customer
        /// </summary>
        public RelayCommand ClearOpenOrderCmd { get; set; }

        /// <summary>
        ///     Apple Pay Command
        /// </summary>
        public AsyncRelayCommand ApplePayCmd { get; set; }


        /// <summary>
        ///     Add or update a tip
        /// </summary>
        public AsyncRelayCommand AddTipCmd { get; set; }


        /// <summary>
        ///     This is so we can ignore the time in order to prevent another capacity check.
        /// </summary>
        public bool IsCapacityOrder
        {
            get { return _isCapacityOrder; }
            set { SetProperty(ref _isCapacityOrder, value); }
        }


        /// <summary>
        ///     Whether to Show the Coupon Popup
        /// </summary>
        public bool ShowCoupons
        {
            get { return _showCoupons; }
            set { SetProperty(ref _showCoupons, value); }
        }


        /// <summary>
        /// This is the collection of vouchers applied to the customer
        /// </summary>
        public ObservableCollection<ValralioOffer> AppliedCoupons
        {
            get { return _appliedCoupons; }
            set { SetProperty(ref _appliedCoupons, value); }
        }

        /// <summary>
        ///     The auto descriptions to show.
        /// </summary>
        public ObservableCollection<DriveThruAutoDescription> AutoDescriptions
        {
            get { return _autoDescriptions; }
            set { SetProperty(ref _autoDescriptions, value); }
        }


        /// <summary>
        ///     Curb Side Pickup Info
        /// </summary>
        public CarInformation CarInfo
        {
            get { return _carInfo; }
            set { SetProperty(ref _carInfo, value); }
        }


        public bool IsShowCurbSidePickup
        {
            get { return _isShowCurbSidePickup; }
            set { SetProperty(ref _isShowCurbSidePickup, value); }
        }

        /// <summary>
        ///     Turn Curb Side On 
        /// </summary>
        public bool IsCurbSidePickup
        {
            get { return _isCurbSidePickup; }
            set { SetProperty(ref _isCurbSidePickup, value); }
        }


        /// <summary>
        ///     This is the selected Drive Thru Pickup
        /// </summary>
        public OutletPickupArea SelectedPickupArea
        {
            get { return _selectedPickupArea; }
            set { SetProperty(ref _selectedPickupArea, value); }
        }

        /// <summary>
        ///     This is the Drive Thru Pickup.
        /// </summary>
        public ObservableCollection<OutletPickupArea> PickupAreas
        {
            get { return _pickupAreas; }
            set { SetProperty(ref _pickupAreas, value); }
        }


        public ObservableCollection<SalesArea> SalesAreas
        {
            get { return _salesAreas; }
            set { SetProperty(ref _salesAreas, value); }
        }

        public bool IsApplePaySupported
        {
            get { return _isApplePaySupported; }
            set { SetProperty(ref _isApplePaySupported, value); }
        }

        /// <summary>
        ///     Determine the Payment Method
        /// </summary>
        public PaymentMethods PaymentMethod
        {
            get { return _paymentMethod; }
            set { SetProperty(ref _paymentMethod, value); }
        }

        /// <summary>
        ///     Determine whether the order can be paid by Non-Cash methods.
        /// </summary>
        public bool AllowPayNow
        {
            get { return _allowPayNow; }
            set { SetProperty(ref _allowPayNow, value); }
        }

        /// <summary>
        ///     The payment is being processed
        /// </summary>
        public bool PaymentInProgress
        {
            get { return _paymentInProgress; }
            set { SetProperty(ref _paymentInProgress, value); }
        }

        /// <summary>
        ///     For the new Open Order Management system, we can
        ///     change the order destination.
        /// </summary>
        public StoreLocation StoreLocation
        {
            get { return _storeLocation; }
            set { SetProperty(ref _storeLocation, value); }
        }

        public Outlet Store
        {
            get { return _store; }
            set { SetProperty(ref _store, value); }
        }

        /// <summary>
        /// Address Line 1
        /// </summary>
        public string AddressLine1
        {
            get { return _addressLine1; }
            set { SetProperty(ref _addressLine1, value); }
        }

        /// <summary>
        /// Address Line 2
        /// </summary>
        public string AddressLine2
        {
            get { return _addressLine2; }
            set { SetProperty(ref _addressLine2, value); }
        }

        /// <summary>
        /// Get's the current Sales Area that is selected
        /// </summary>
        public string SelectedSalesArea
        {
            get
            {
                var item = SalesAreas.FirstOrDefault(q => q.IsSelected);
                if (item == null)
                    return "";

                return item.tSalesAreaDescription;
            }
        }

        /// <summary>
        /// Destination Location.
        /// </summary>
        public SalesArea SelectedArea
        {
            get { return _selectedArea; }
            set { SetProperty(ref _selectedArea, value); }
        }

        /// <summary>
        /// Allow pay at store or not
        /// </summary>
        public bool AllowPayAtStore
        {
            get { return _allowPayAtStore; }
            set { SetProperty(ref _allowPayAtStore, value); }
        }


        /// <summary>
        /// Store local time
        /// </summary>
        public string StoreLocalTimeFormatted
        {
            get { return _storeLocalTimeFormatted; }
            set { SetProperty(ref _storeLocalTimeFormatted, value); }
        }

        /// <summary>
        /// Current Store utc offset
        /// </summary>
        public int CurrentUtcOffSet
        {
            get { return _currentUtcOffSet; }
            set { SetProperty(ref _currentUtcOffSet, value); }
        }

        /// <summary>
        /// Scheduled pickup date and time
        /// </summary>
        public DateTime ScheduleDateTime
        {
            get { return _scheduleDateTime; }
            set
            {
                ClearErrorFromProperty("ScheduleDateTime");
                if (value == DateTime.Parse("1/1/0001 12:00:00 AM"))
                {
                    _scheduleDateTime = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Unspecified);
                }

                if (value < Common.GetLocalDateTime(DateTime.UtcNow.AddMinutes(PrepTimeMinutes), CurrentUtcOffSet))
                {
                    AddErrorForProperty("ScheduleDateTime", (string.Format("The Scheduled time cannot be less than the current date and time + {0} minutes preperation time", PrepTimeMinutes)));
                }

                SetProperty(ref _scheduleDateTime, value);

                if (!this.DoesPropertyHaveErrors("ScheduleDateTime"))
                {
                    //At this stage insure that we have removed everything we should have to this order get's it's
                    //    Closed Destination Tracked.
                    CheckSalesItemAvailability();

                    CheckForClosedStoreHours();
                }
            }
        }

        /// <summary>
        /// Preperation Time to leave as number of minutes
        /// </summary>
        public int PrepTimeMinutes
        {
            get
            {
                if (_orderVm.MobileOrderType == (int)MobileOrderTypes.ContactlessDineIn)
                {
                    return 0;
                }
                else
                {
                    return (_prepTimeMinutes);
                }
            }
            set { SetProperty(ref _prepTimeMinutes, value); }
        }

        /// <summary>
        /// Has unavailable items or not.
        /// </summary>
        public bool HasUnavailableItems
        {
            get { return _hasUnavailableItems; }
            set { SetProperty(ref _hasUnavailableItems, value); }
        }

        /// <summary>
        /// The coupon code
        /// </summary>
        public string CouponCode
        {
            get { return _couponCode; }
            set { SetProperty(ref _couponCode, value); }
        }


        /// <summary>
        /// Management of the instructions
        /// </summary>
        public string Instructions
        {
            get { return _instructions; }
            set { SetProperty(ref _instructions, value); }
        }

        public int OrderType
        {
            get
            {
                if (_orderVm != null)
                    return _orderVm.MobileOrderType;
                else
                    return 0;
            }
        }


        /// <summary>
        /// Clean up
        /// </summary>
        public override void Cleanup()
        {
            if (ServiceProvider.IsServiceRegistered<IApplePay>())
            {
                _applePay.OnApplePayEvent -= ApplePay_OnApplePayEvent;
            }
        }


        /// <summary>
        ///     Redeem any applied vouchers and remove the redeemed ones from the applied list.
        /// </summary>
        private async Task RedeemCoupons()
        {
            try
            {
                //https://stackoverflow.com/questions/604831/collection-was-modified-enumeration-operation-may-not-execute
                var applied = new List<ValralioOffer>();
                foreach (var offer in AppliedCoupons)
                {
                    try
                    {
                        IsBusy = true;

                        CouponCode = offer.PromoCode;

                        if (await AddCoupon(false))
                        {
                            applied.Add(offer);
                        }
                    }
                    catch (Exception ex)
                    {
                        IsBusy = false;
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
                    }
                }

                foreach (var i in applied)
                {
                    AppliedCoupons.Remove(i);
                }

                Settings.AppliedCoupons = AppliedCoupons.ToList();

                ShowCoupons = false;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }


        /// <summary>
        ///     Save the Extra Information Entered By The User.
        /// </summary>
        private async Task SaveExtraInfo()
        {
            try
            {
                if (_orderVm == null)
                    return;

                if (_orderVm.CurrentOrder == null)
                    return;

                IsBusy = true;
                var loadResult = await ServiceProvider.GetService<IDataSource>().SaveExtraInformation(_orderVm.CurrentOrder, Instructions != null ? Instructions : "");

                if (loadResult.HasError)
                    throw loadResult.Error;

                _orderVm.CurrentOrder = loadResult.Results.FirstOrDefault();
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }



        private async Task ApplePay()
        {
            try
            {
                if (IsCapacityOrder)
                {
                    if (!await CheckCapacityCheck())
                    {
                        IsBusy = false;
                        return;
                    }
                }

                if (!await CheckMobileNumber())
                {
                    return;
                }

                PaymentMethod = PaymentMethods.ApplePay;


                //Now we need to ensure the order gets all the changes saved into the database
                UpdateScheduled();



                if (!await TotalOrder())
                    return;

                if (await GetAdjustmentsToBeRemoved(ScheduleDateTime))
                {
                    //We need to insure that all requested adjustments are still available on this order
                    if (_applePay != null)
                    {
                        IsBusy = true;
                        _applePay.MakeApplePay(_orderVm.CurrentOrder);
                    }
                }
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }


        /// <summary>
        ///     This is called when the Paypal payment completed normally.
        /// </summary>
        /// <returns>Task</returns>
        public async Task PayPalPaymentCompleted()
        {
            try
            {
                await ServiceProvider.GetService<ReceiptViewModel>().SetupViewModel(_orderVm.CurrentOrder.nlOutletCode, 
                    _orderVm.CurrentOrder.nlOrderNumber, _orderVm.CurrentOrder.dTradingDate);
                await ServiceProvider.GetService<IMobileNavigation>().GoBack(2);
                await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.ReceiptPage);
                PayPalPaymentInProgress = false;
            }
            catch (Exception ex)
            {
                
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }


        /// <summary>
        ///     PayPal Payment Error Handling.
        /// </summary>
        /// <param name="error">Error</param>
        /// <returns>Task</returns>
        public async Task PayPalPaymentError(string error)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Payment Error", error, false);
            await ServiceProvider.GetService<IMobileNavigation>().GoBack();
            PayPalPaymentInProgress = false;
        }


        /// <summary>
        ///     This will Close a check and receipt an order.
        /// </summary>
        /// <param name="paymentType">This is the Payment Type</param>
        /// <returns>Task</returns>
        private async Task MakePayment(PaymentMethods paymentType)
        {
            IsBusy = true;
            PaymentInProgress = true;

            //First we must ensure that the outlet has not changed to disabled since the user started the order process
            if (!await ServiceProvider.GetService<IDataSource>().PingStore(_orderVm.CurrentOrder.nlOutletCode))
            {
                string errorMessage = "COMMUNICATIONS ERROR\r\n";
                errorMessage += "Your order failed to be sent to the store.\r\n";
                errorMessage += "Please contact the store directly to place your order or try again in a few minutes\r\n";
                errorMessage += "{0}\r\n{1}";

                errorMessage = string.Format(errorMessage, AddressLine1, AddressLine2);

                await ServiceProvider.GetService<IDialog>().ShowDialog("COMMUNICATIONS ERROR", errorMessage, false);

                IsBusy = false;
                return;
            }

            //Now Receipt it
            if (paymentType == PaymentMethods.PayAtStore)
            {
                PaymentInProgress = true;

                await ServiceProvider.GetService<IDataSource>().KountUpdate(_orderVm.CurrentOrder);

                var closeCheckCallBack = await ServiceProvider.GetService<IDataSource>().CloseOrder(
                    _orderVm.CurrentOrder.nlOutletCode,
                    _orderVm.CurrentOrder.nlOrderNumber,
                    _orderVm.CurrentOrder.dTradingDate);

                if (closeCheckCallBack.HasError)
                {
                    IsBusy = false;
                    PaymentInProgress = false;

                    await ServiceProvider.GetService<IDialog>().ShowDialog("Error Closing Check", closeCheckCallBack.Error.Message, false);
                    return;
                }


                if (closeCheckCallBack.Result == -1)
                {
                    //This shouldn't happen, but if it does the most ideal thing is
                    //    to refresh the browser and at least they aren't charged.
                    string error = "There was an error closing the check. Please refresh your browser and try again.";
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Error Closing Check", error, false);

                    PaymentInProgress = false;
                    IsBusy = false;
                    return;
                }

                var clasedOrderLoadResult = await ServiceProvider.GetService<IDataSource>().LoadClosedOrder(
                    _orderVm.CurrentOrder.nlOutletCode,
                    _orderVm.CurrentOrder.nlOrderNumber,
                    _orderVm.CurrentOrder.dTradingDate);

                if (clasedOrderLoadResult.HasError)
                {
                    PaymentInProgress = false;
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Error", clasedOrderLoadResult.Error.Message, false);
                    IsBusy = false;
                    return;
                }

                var closedOrder = clasedOrderLoadResult.Results.FirstOrDefault();
                if (closedOrder == null)
                {
                    throw new Exception("Could not find closed order");
                }

                await ServiceProvider.GetService<ReceiptViewModel>().SetupViewModel(closedOrder.nlOutletCode, closedOrder.nlOrderNumber, closedOrder.dTradingDate);

                //Send fly buys invites for the curb side order (where the platform has the service)
                if (_orderVm.MobileOrderType == (int)MobileOrderTypes.CurbSidePickup && ServiceProvider.IsServiceRegistered<IFlyBuy>())
                {
                    string flyError = "Your Curb side order failed to get created. Your order was placed but will need to be collected when you arrive at the restaurant";
                    flyError += System.Environment.NewLine + System.Environment.NewLine + "Error: {0}";

                    var flyResult = await ServiceProvider.GetService<IFlyBuy>().CreateCustomer(ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser, 
                        closedOrder, CarInfo);
                    if (flyResult.HasError)
                    {
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Curb Side Order Error", 
                            string.Format(flyError, flyResult.Error.Message), 
                            false);
                    }
                    
                    //Create the order in FlyBuys
                    var flyCreateOrderResult = await ServiceProvider.GetService<IFlyBuy>().CreateOrder(radiusSite,
                        ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser,
                        closedOrder, CarInfo);


                    if (flyCreateOrderResult.HasError)
                    {
                        
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Curb Side Order Error",
                            string.Format(flyError, flyCreateOrderResult.Error.Message),
                            false);
                    }
                }


                int closeCheckResult = closeCheckCallBack.Result;

                switch (closeCheckResult)
                {
                    case 0:
                        //Done
                        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.ReceiptPage, 2);
                        PaymentInProgress = false;
                        break;

                    case 1:
                        //SMS/Email Failed
                        string errorMessage = "Failed to send the order directly to the store\r\n";
                        errorMessage += "The store has been contacted via an email but it is recommended\r\n";
                        errorMessage += "you contact the store to make sure your order is completed\r\n\r\n";
                        errorMessage += "{0}\r\nTel: {1}";

                        errorMessage = string.Format(errorMessage, closedOrder.Outlet.FullAddressTwoLines, closedOrder.Outlet.tPhoneNumber);

                        await ServiceProvider.GetService<IDialog>().ShowDialogWithDialer("Information", errorMessage, closedOrder.Outlet.tPhoneNumber, false);
                        await Task.Delay(1000);
                        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.ReceiptPage, 1);
                        PaymentInProgress = false;
                        break;

                    case 2:
                        //Failed and we paid by cash so nothing to do really
                        //wasn't their fault so they don't get charged.
                        errorMessage = "COMMUNICATIONS ERROR\r\n";
                        errorMessage += "Your order failed to be sent to the store.\r\n";
                        errorMessage += "Please contact the store directly to confirm your order\r\n\r\n";
                        errorMessage += "{0}\r\nTel: {1}";

                        errorMessage = string.Format(errorMessage, closedOrder.Outlet.FullAddressTwoLines, closedOrder.Outlet.tPhoneNumber);

                        await ServiceProvider.GetService<IDialog>().ShowDialogWithDialer("Information", errorMessage, closedOrder.Outlet.tPhoneNumber, false);
                        await Task.Delay(1000);
                        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.ReceiptPage, 1);
                        PaymentInProgress = false;
                        break;
                }
                IsBusy = false;
            }
            else if (paymentType == PaymentMethods.PayPall || paymentType == PaymentMethods.AndoirdPay)
            {
                try
                {
                    if (_kount != null && _brainTreePay != null)
                    {
                        if (_kount.KountChecked == false)
                        {
                            bool kountOkay = false;

                            kountOkay = await ServiceProvider.GetService<IDataSource>().KountInquiry
                                (_kount.DeviceData, _orderVm.CurrentOrder);

                            DorverenHelper.DorverenDebug($"Kount Result: {kountOkay}", true);

                            _kount.KountChecked = true;
                            _kount.LastOrderNoChecked = _orderVm.CurrentOrder.nlOrderNumber;
                            _kount.Save();

                            if (!kountOkay)
                            {
                                _kount.AllowPay = false;
                                AllowPayNow = false;

                                await ServiceProvider.GetService<IDialog>().ShowDialog("Information",
                                     "We are sorry, but payment functions are not available. Please pay in person when you arrive at the Oakhaven.", false);

                                PaymentInProgress = false;
                                IsBusy = false;
                                return;
                            }
                        }//else it's already been checked and we don't need to.
                    }
                }
                catch (Exception ex)
                {
                    DorverenHelper.DorverenDebug("BrainTree Kount Inquire Error: " + ex.Message, true);
                }
                //Now do the BrainTree Payment if it has not failed the Kount Card Fraud Check
                if (ServiceProvider.IsServiceRegistered<IBrainTreePay>())
                {
                    _brainTreePay.OnBrainTreePayEvent += BrainTreeOnBrainTreePayEvent;
                    _brainTreePay.MakePayment(_orderVm.CurrentOrder);
                }
            }
            else
            {
                {
                    await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.WebPayment);
                    PaymentInProgress = false;
                    IsBusy = false;
                }
                
            }
        }


        /// <summary>
        /// Finish an electronic payment and handle the result
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private async Task FinishElectronicPayment(PayEventArgs args)
        {
            try
            {
                //If this was a good payment then we should be good to go.
                if (!args.Completed && args.Error == null)
                {
                    return;
                }

                if (args.Status != 0)
                {
                    if (OrderType != (int)MobileOrderTypes.Delivery &&
                        OrderType != (int)MobileOrderTypes.WayfareDelivery)
                    {
                        if (args.Error != null)
                        {
                            await ServiceProvider.GetService<IDialog>().ShowDialog("Payment Error", args.Error, false);
                        }

                        return;
                    }

                    //Response Messages
                    //3	The following items are not available - the customer needs to be asked what they want to do about these items
                    //2	The ETA is greater than MAX - The customer needs to be asked what they what they want to do
                    //1	Store is closed - all dynamic pools are empty - this store should be immediately switched to driver pickup
                    //0	OK
                    //4	Order/Customer failed authorisation - app can't tell you - needs to be escalated

                    if (args.Status == 2)
                    {
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Delivery Error",
                            args.Error, false);

                        //Now ask if they want to switch to pickup or not.
                        if (await ServiceProvider.GetService<IDialog>().ShowDialog
                           ("Delivery Error",
                                   "Would you like to place this order for pickup?” ", true))
                        {
                            var model = new ReOrderHelper
                            {
                                orderNumber = _orderVm.CurrentOrder.nlOrderNumber,
                                outletCode = _orderVm.CurrentOrder.nlOutletCode,
                                tradingDate = _orderVm.CurrentOrder.dTradingDate,
                                currentOutlet = _orderVm.CurrentStore.OutletCode,
                                utcOffSet = Common.GetUtcOffSet(DateTime.Now),
                                CapacityOrder = null
                            };

                            _orderVm.ResetOrder();

                            var reOrderLoadResult = await ServiceProvider.GetService<IDataSource>().ReOrderClosedOrderPost(model);
                            if (reOrderLoadResult.HasError)
                                throw reOrderLoadResult.Error;

                            _orderVm.CurrentOrder = reOrderLoadResult.Results.FirstOrDefault();
                            
                            //Once an order fails delivery because the store has closed on delivery, then we stop the
                            //    New delivery change construct.
                            if (_kount != null)
                            {
                                _kount.IsDeliveryFailed = true;
                            }
                            
                            //OK now take the user to the Menu Page
                            {
                                await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.MenuPage, 5);
                            }
                        }
                        else
                        {
                            _orderVm.ResetOrder();

                            //OK now take the user to the Menu Page
                            {
                                await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.MenuPage, 5);
                            }
                        }
                    }
                    else if (args.Status == 3)
                    {
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Delivery Error",
                            args.Error, false);

                        _orderVm.ResetOrder();

                        //OK now take the user to the Menu Page
                        {
                            await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.MenuPage, 5);
                        }
                    }
                    else
                    {
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Payment Error", args.Error, false);
                    }

                    return;
                }


                PaymentInProgress = false;
                await ServiceProvider.GetService<ReceiptViewModel>().SetupViewModel(_orderVm.CurrentOrder.nlOutletCode,
                    _orderVm.CurrentOrder.nlOrderNumber, _orderVm.CurrentOrder.dTradingDate);
                await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.ReceiptPage, 2);
            }
            catch (Exception ex)
            {
                await ServiceProvider.GetService<IDialog>().ShowDialog("Payment Error", ex.Message, false);
                PaymentInProgress = false;
            }
            finally
            {
                IsBusy = false;
            }
        }


        /// <summary>
        ///     This is the Apple Pay Response
        /// </summary>
        private async void ApplePay_OnApplePayEvent(object sender, ApplePayEventArgs e)
        {
            IsBusy = false;

            await FinishElectronicPayment(e);
        }

        /// <summary>
        ///     BrainTree Pay Event happens here
        /// </summary>
        private async void BrainTreeOnBrainTreePayEvent(object sender, BraintreePayEventArgs e)
        {
            try
            {
                _brainTreePay.OnBrainTreePayEvent -= BrainTreeOnBrainTreePayEvent;

                IsBusy = false;
                if (e.IsCancel)
                {
                    PaymentInProgress = false;
                    return;
                }

                //If the payment transaction had some error
                if (!e.Completed)
                {
                    IsBusy = false;

                    string error = "The payment failed for the following reason\r\n";
                    if (e.Error != null)
                    {
                        error = e.Error.Message;

                        try
                        {
                            await Task.Delay(1200);
                            PaymentInProgress = false;
                            await ServiceProvider.GetService<IDialog>().ShowDialog("Payment Error",
                                    e.Error.Message, false);
                        }
                        catch (Exception ex)
                        {
                            DorverenHelper.DorverenDebug("BrainTree Payment Error: " + ex.Message, true);
                        }
                    }

                    PaymentInProgress = false;
                    return;
                }

                await FinishElectronicPayment(e);
            }
            catch (Exception ex)
            {
                PaymentInProgress = false;
                DorverenHelper.DorverenDebug("BrainTree Payment Error: " + ex.Message, true);
            }
        }


        /// <summary>
        /// Total the order
        /// </summary>
        private async Task<bool> TotalOrder()
        {
            try
            {
                if (_orderVm?.CurrentOrder == null)
                    return false;

                UpdateScheduled();

                var info = ServiceProvider.GetService<IHelpInfo>();
                string settingsversion = "";
                if(info != null)
                {
                    settingsversion = info.GetVersionInformation();
                }

                string devicePlatForm = DeviceInfo.Platform.ToString();
                _orderVm.CurrentOrder.tDeviceType = string.Format("{0}_{1}", devicePlatForm, settingsversion);
                _orderVm.CurrentOrder.nlOnlineID = ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser.OnlineID;
                _orderVm.CurrentOrder.lMobileExpress = (_orderVm.MobileOrderType == (int)MobileOrderTypes.DriveThru ||
                                                        _orderVm.MobileOrderType == (int)MobileOrderTypes.ContactlessDineIn) ? true : false;
                _orderVm.CurrentOrder.nlMobileOrderType = _orderVm.MobileOrderType;

                if (_orderVm.CurrentOrder.nlMobileOrderType == (int)MobileOrderTypes.CurbSidePickup)
                {
                    //Store the pickup area for curb side
                    _orderVm.CurrentOrder.nlPickupAreaCode = (SelectedPickupArea != null) ? SelectedPickupArea.nlPickupAreaCode : 0;
                    _orderVm.CurrentOrder.nlPickupAreaExtraValue = SelectedPickupArea?.PickupArea?.SelectedValue ?? 0;
                }

                switch (_orderVm.MobileOrderType)
                {
                    case (int)MobileOrderTypes.DriveThru:
                        //This Drive THru Pickup Area Option
                        _orderVm.CurrentOrder.nbClosedDestination =
                            (short)SelectedPickupArea.nlSalesAreaCode;
                        break;

                    case (int)MobileOrderTypes.ContactlessDineIn:
                        _orderVm.CurrentOrder.nbClosedDestination =
                            (short)Common.TradingAreaCodes.ContactlessDineIn;
                        break;
                    
                    case (int)MobileOrderTypes.Delivery:
                        _orderVm.CurrentOrder.nbClosedDestination =
                            (short)Common.TradingAreaCodes.WayfareDelivery;
                        break;
                }

                IBeaconInformation beaconInfo = null;
                if (ServiceProvider.IsServiceRegistered<IBeaconInformation>())
                    beaconInfo = ServiceProvider.GetService<IBeaconInformation>();
                if (beaconInfo != null)
                    _orderVm.CurrentOrder.tLocationId = beaconInfo.LocatorId;

                var loadResult = await ServiceProvider.GetService<IDataSource>().SaveOpenOrder(_orderVm.CurrentOrder);
                if (loadResult.HasError)
                    throw loadResult.Error;

                _orderVm.CurrentOrder = loadResult.Result;

                CheckSalesItemAvailability();
                return true;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
                return false;
            }
            finally
            {
                _orderVm?.CalculateTotals();

                IsBusy = false;
            }
        }


        /// <summary>
        ///     Process the Mobile Number
        /// </summary>
        private async Task<bool> CheckMobileNumber()
        {
            TimeSpan duration = Common.GetLocalDateTime(ScheduleDateTime, Math.Abs(CurrentUtcOffSet)) - DateTime.UtcNow;

            //People must enter their Mobile Number for Apple Pay and everything
            //    before we totaled the order.
            if (Store != null && !string.IsNullOrEmpty(Store.tApexSiteID) && duration.TotalMinutes < 1440)
            {
                if (!await ServiceProvider.GetService<IMobileNavigation>().NavigateToMobileNumberModal())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     Process the Paypall Payment Request
        /// </summary>
        private async Task ProcessPayPallPayment()
        {
            try
            {

                PayPalPaymentInProgress = true;

                if (IsCapacityOrder)
                {
                    if (!await CheckCapacityCheck())
                    {
                        PayPalPaymentInProgress = false;
                        IsBusy = false;
                        return;
                    }
                }


                if (!await CheckMobileNumber())
                {
                    PayPalPaymentInProgress = false;
                    return;
                }

                PaymentMethod = PaymentMethods.PayPall;

                UpdateScheduled();

                if (!await TotalOrder())
                    return;

                if (await GetAdjustmentsToBeRemoved(ScheduleDateTime))
                {
                    //We need to insure that all requested adjustments are still available on this order
                    await MakePayment(PaymentMethods.PayPall);
                }
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
            finally
            {
                PayPalPaymentInProgress = false;
            }
        }

        /// <summary>
        /// Enable the user to select a cash payment and have the order handled appropriately
        /// </summary>
        /// <returns></returns>
        private async Task ProcessCashPayment()
        {
            try
            {
                if (IsCapacityOrder)
                {
                    if (!await CheckCapacityCheck())
                    {
                        IsBusy = false;
                        return;
                    }
                }

                //Unlike PayPal we don't navigate back when it's a cash payment. We
                //just go through and send the order to the store.
                IsBusy = true;

                PaymentMethod = PaymentMethods.PayAtStore;

                UpdateScheduled();

                if (!await TotalOrder())
                    return;

                if (await GetAdjustmentsToBeRemoved(ScheduleDateTime))
                {
                    await MakePayment(PaymentMethods.PayAtStore);
                }
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }

        /// <summary>
        /// Event for PayPal being cancelled
        /// </summary>
        public async Task PayPalPaymentCancelled()
        {
            try
            {
                await ServiceProvider.GetService<IMobileNavigation>().GoBack();
                PayPalPaymentInProgress = false;
            }
            catch (Exception ex)
            {
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }

        /// <summary>
        /// Get Promotional adjustments to be removed
        /// </summary>
        /// <returns></returns>
        private async Task<bool> GetAdjustmentsToBeRemoved(DateTime selectedDateTime)
        {
            try
            {
                if (_orderVm?.CurrentOrder == null)
                    return false;

                IsBusy = true;
                var loadResult = await ServiceProvider.GetService<IDataSource>().LoadAllWebAdjustments(_orderVm.CurrentOrder, selectedDateTime);
                if (loadResult.HasError)
                    throw loadResult.Error;

                if (!string.IsNullOrEmpty(loadResult.Result))
                {
                    if (await ServiceProvider.GetService<IDialog>().ShowDialog("Coupons", loadResult.Result, true))
                    {
                        var deleteCouponsLoadResult = await ServiceProvider.GetService<IDataSource>().DeleteCoupons(_orderVm.CurrentOrder, selectedDateTime, ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser.OnlineID.ToString());
                        if (deleteCouponsLoadResult.HasError)
                            throw deleteCouponsLoadResult.Error;

                        _orderVm.CurrentOrder = deleteCouponsLoadResult.Results.FirstOrDefault();
                    }
                }

                IsBusy = false;
                return true;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
                return false;
            }
        }

        /// <summary>
        /// Removes any items from the current order that are not available at the current Sales Area
        /// </summary>
        private async Task RemoveUnAvailiableItems()
        {
            if (_orderVm?.CurrentOrder == null)
                return;

            IsBusy = true;
            var result = _orderVm.CurrentOrder.OpenOrderItems.Where(q => !q.IsAvailable).ToList();
            var loadResult = await ServiceProvider.GetService<IDataSource>().RemoveItems(_orderVm.CurrentOrder, result);
            if (loadResult.HasError)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error Saving Order", loadResult.Error.Message, false);
                return;
            }

            //After the total we need to run the check above
            CheckSalesItemAvailability();
            _orderVm.CurrentOrder = loadResult.Results.FirstOrDefault();
            if (_orderVm.CurrentOrder != null)
            {
                //Determine if can pay at store is valid or not
                var total = _orderVm.CurrentOrder.OpenOrderItems.Select(q => q.ncGrossTotal).Sum();
                var maxCashValue = Store.WebOutletParameter.ndMinCashValue;
                if (total > maxCashValue)
                {
                    AllowPayAtStore = false;
                }
                else
                {
                    AllowPayAtStore = true;
                }
            }
            else
            {
                AllowPayAtStore = true;
            }
            IsBusy = false;
        }

        /// <summary>
        ///     Check Capacity Only if we go through this
        /// </summary>
        /// <returns></returns>
        private async Task<bool> CheckCapacityCheck()
        {
            try
            {
                CapacityManagement capacityManagement = new CapacityManagement();

                var capacityResult = await capacityManagement.ProcessCapcityManagment(
                    _orderVm.CurrentOrder.OnlineReservation.lExpired, _orderVm.CurrentStore, _orderVm.CurrentOrder,
                    _orderVm.CurrentOrder.OnlineReservation.dPickupDateTime);

                if (capacityResult.Result)
                {
                    _orderVm.UpdateCapacityData(capacityResult.PickupDateTime.Value, capacityResult.IsExpired);

                    ScheduleDateTime = Common.GetLocalDateTime(
                        _orderVm.CurrentOrder.OnlineReservation.dPickupDateTime,
                        _orderVm.CurrentOrder.nlUtcOffset);

                    UpdateScheduled();
                }

                return capacityResult.Result;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Capacity Managment Error", ex.Message, false);
                return false;
            }
        }


        /// <summary>
        /// Validate this check and pass to payment method page
        /// </summary>
        private async Task ValidateCheck()
        {
            try
            {
                //At this stage insure that we have removed everything we should have to this order get's it's
                //Closed Destination Tracked.
                CheckSalesItemAvailability();

                IsBusy = true;

                //Curb Side Pickup
                if (!IsCurbSidePickup && _orderVm.MobileOrderType == (int)MobileOrderTypes.CurbSidePickup)
                {
                    _orderVm.MobileOrderType = (int)MobileOrderTypes.Standard;
                }

                if (IsCurbSidePickup && SelectedPickupArea != null)
                {
                    _orderVm.MobileOrderType = (int)MobileOrderTypes.CurbSidePickup;
                }


                //First we need to valide this check to meet all criteria
                if (_orderVm.CurrentOrder.OpenOrderItems.Any(q => !q.IsAvailable))
                {
                    IsBusy = false;
                    string error = "You have one or more items that are not available at your pickup time. These items are shown in red, please change your pickup time or delete these items.\r\n";
                    error += "Do you wish to remove these items now?"; 

                    if (await ServiceProvider.GetService<IDialog>().ShowDialog("Unavailable Items Selected", error, true))
                    {
                        await RemoveUnAvailiableItems();
                    }
                    return;
                }

                //Must be signed in
                if (!ServiceProvider.GetService<AuthenticationViewModel>().IsAuthenticated)
                {
                    IsBusy = false;
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Authentication", "Please login now to complete your order", false);
                    return;
                }

                //Check the Curb side if it's curbside
                ClearErrorFromProperty("CarInfo");
                if (_orderVm.MobileOrderType == (int) MobileOrderTypes.CurbSidePickup &&
                    IsCurbSidePickup && CarInfo != null)
                {
                    if (string.IsNullOrEmpty(CarInfo.LicencePlate))
                    {
                        AddErrorForProperty("CarInfo", "You must enter your license plate");
                    }

                    if (string.IsNullOrEmpty(CarInfo.VehicleType))
                    {
                        AddErrorForProperty("CarInfo", "You must enter your vehicle type");
                    }

                    if (string.IsNullOrEmpty(CarInfo.VehicleColor))
                    {
                        AddErrorForProperty("CarInfo", "You must enter your vehicle color");
                    }
                }


                //We need to check to see if this order has increased back to our Capacity Order Window.
                //    No changes are allowed if this order was originally a capacity order.
                if (IsCapacityOrder)
                {
                    if (!await CheckCapacityCheck())
                    {
                        IsBusy = false;
                        return;
                    }
                }


                //Check the store is closed or not
                await CheckForClosedStoreHours();

                if (HasErrors)
                {
                    IsBusy = false;
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Validation Errors exists", GetErrorSummary(), false);
                    return;
                }



                //Only show this message when it's not contactless or delivery
                if (_orderVm.MobileOrderType != (int)MobileOrderTypes.ContactlessDineIn &&
                    _orderVm.MobileOrderType != (int)MobileOrderTypes.Delivery &&
                    _orderVm.MobileOrderType != (int)MobileOrderTypes.WayfareDelivery)
                {
                    string message = "Pickup Time: {0:dddd, MMM d, yyyy hh:mm tt}";
                    message = string.Format(message, ScheduleDateTime);

                    IsBusy = false;
                    if (!await ServiceProvider.GetService<IDialog>().ShowDialog("Confirmation", message, true))
                    {
                        IsBusy = false;
                        return;
                    }
                }

                IsBusy = true;
                var loadResult = await ServiceProvider.GetService<IDataSource>().ValidateRewards(_orderVm.CurrentOrder, ScheduleDateTime);
                if (loadResult.HasError)
                    throw loadResult.Error;

                //This is done as a last resort, we should really never get here anymore as the reward system
                //makes sure that a valid pickup time becomes available.
                if (loadResult.Results.Any())
                {
                    string message = "";

                    //We need to set the latest available pickup time
                    foreach (var reward in loadResult.Results)
                    {
                        message += string.Format("Your reward is only valid until {0:dddd, MMM d, yyyy hh:mm tt}, please adjust your pickup time to complete this order.\r", reward.RedemptionEndDate);
                    }

                    IsBusy = false;
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Validation Issue", message, false);
                    return;
                }

                Settings.CarInfo = CarInfo;

                //Now Save these adjustments for any recalcuation that may take place
                await TotalOrder();

                if( _orderVm.MobileOrderType == (int)MobileOrderTypes.Delivery ||
                    _orderVm.MobileOrderType == (int)MobileOrderTypes.WayfareDelivery)
                {
                    //This will allow, any update on the order to show correctly on whether store can 
                    //accept cash or not.
                    AllowPayAtStore = false;
                }

                IsBusy = false;
                await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.CheckoutPaymentPage);
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }

        /// <summary>
        /// Update the scheduled time to the correct time zone
        /// </summary>
        private void UpdateScheduled()
        {
            try
            {
                if (_orderVm?.CurrentOrder == null)
                    return;

                if (_orderVm.CurrentOrder.nlMobileOrderType == (int)MobileOrderTypes.Delivery ||
                    _orderVm.CurrentOrder.nlMobileOrderType == (int)MobileOrderTypes.WayfareDelivery)
                    return;

                //We must deduct the preperation time
                int preperationTimeMinutes = 0;
                preperationTimeMinutes = IsCapacityOrder ? 15 : PrepTimeMinutes;
                var pickupDateTime = Common.GetLocalDateTime(ScheduleDateTime, Math.Abs(CurrentUtcOffSet));
                _orderVm.CurrentOrder.dPickupDateTime = pickupDateTime;
                var preperationTime = pickupDateTime.Subtract(new TimeSpan(0, preperationTimeMinutes, 0));
                _orderVm.CurrentOrder.dDelayedOrderTime = preperationTime;

                if (_orderVm.CurrentOrder.dDelayedOrderTime < DateTime.UtcNow)
                {
                    _orderVm.CurrentOrder.dDelayedOrderTime = DateTime.UtcNow;
                    pickupDateTime = _orderVm.CurrentOrder.dDelayedOrderTime.Value.AddMinutes(preperationTimeMinutes);
                    _orderVm.CurrentOrder.dPickupDateTime = pickupDateTime;
                }

                if (!IsCapacityOrder)
                {
                    var newDateTime = Common.GetLocalDateTime(pickupDateTime, _orderVm.CurrentOrder.nlUtcOffset);

                    //This is to fix the [Scheduled Time would be less than the current Time + prep time]
                    ScheduleDateTime = newDateTime.AddSeconds(5);
                }
            }
            catch
            {
                
            }

        }

        /// <summary>
        /// If can execute or not
        /// </summary>
        /// <returns></returns>
        private bool CanButtonExecute()
        {
            if (IsBusy)
                return false;

            return true;
        }

        /// <summary>
        /// Destination Area changed
        /// </summary>
        /// <returns></returns>
        private async Task DestinationAreaChanged(SalesArea area)
        {
            try
            {
                if (area == null)
                    return;
                
                if (_orderVm == null || _orderVm.CurrentOrder == null)
                    return;
                
                if(_orderVm.CurrentOrder.nbClosedDestination != area.nlSalesAreaCode)
                {
                    IsBusy = true;
                    SelectedArea = area;
                    var loadResult = await ServiceProvider.GetService<IDataSource>().ChangeOrderDestinationArea
                        (_orderVm.CurrentOrder, area.nlSalesAreaCode);
                    if (loadResult.HasError)
                    {
                        IsBusy = false;
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Error", loadResult.Error.Message, false);
                        return;
                    }

                    _orderVm.CurrentOrder = loadResult.Results.FirstOrDefault();
                    CheckSalesItemAvailability();
                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }
        /// <summary>
        /// Add a coupon to a check
        /// </summary>
        /// <returns></returns>
        private async Task<bool> AddCoupon(bool showDisplay = true)
        {
            if (string.IsNullOrEmpty(CouponCode))
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Promotional Code", "You must enter a coupon code.", false);
                return false;
            }

            var value = CouponCode;
            CouponCode = "";
            IsBusy = true;

            // See if the Code is Valid or not.
            var loadResult  = await ServiceProvider.GetService<IDataSource>().LoadWebAdjustment (value);
            
            // Find the Web Promotional Code.
            if (!loadResult.Results.Any())
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Promotional Code", "The coupon you entered could not be found", false);
                return false;
            }

            {
                var adjustment = loadResult.Results.FirstOrDefault();
                if (adjustment != null)
                {
                    // check if the code is using the Promotional Start Date and End Date
                    if (adjustment.dPromotionalStartDate.HasValue && 
                        adjustment.dPromotionalEndDate.HasValue)
                    {
                        if (ScheduleDateTime.Date < adjustment.dPromotionalStartDate.Value.Date ||
                            ScheduleDateTime.Date > adjustment.dPromotionalEndDate.Value.Date)
                        {
                            string error;
                            if (adjustment.dPromotionalStartDate.Value.Date == adjustment.dPromotionalEndDate.Value.Date)
                            {
                                error = "This promotion is only available on {0:dddd dd, MMM, yyyy}";
                                error = string.Format(error, adjustment.dPromotionalStartDate.Value);
                            }
                            else
                            {
                                error = "This promotion is only available between {0:dddd dd, MMM, yyyy} and {1:dddd dd, MMM, yyyy}";
                                error = string.Format(error, adjustment.dPromotionalStartDate.Value, adjustment.dPromotionalEndDate.Value);
                            }

                            IsBusy = false;
                            await ServiceProvider.GetService<IDialog>().ShowDialog("Promotional Code", error, false);
                            return false;
                        }
                    }
                }
                
                // check if the code can only be used once
                if (adjustment != null && !adjustment.lAllowMultipleOnCheck && _orderVm.CurrentOrder.OpenAdjustmentsTrackings.Any(q => q.nlWebPromotionalCode == adjustment.nlWebPromotionalCode))
                {
                    IsBusy = false;
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Promotional Code", "This promotional code can only be applied once to your order.", false);
                    return false;
                }

                // check if the code has been used with other promotional codes
                if (adjustment != null && !adjustment.lAllowWithOtherPromotions && _orderVm.CurrentOrder.OpenAdjustmentsTrackings.Any(q => q.nlWebPromotionalCode != 0 && q.nlWebPromotionalCode != adjustment.nlWebPromotionalCode))
                {
                    IsBusy = false;
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Promotional Code", "This promotional coupon can not be used when other promotional coupons are applied to the check", false);
                    return false;
                }

                // check to see if the adjustment has a min spend value
                if (adjustment != null && adjustment.ndMinCheckValue != 0)
                {
                    if (_orderVm.CurrentOrder.ncNetTotal < adjustment.ndMinCheckValue)
                    {
                        IsBusy = false;
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Promotional Code", string.Format("The minimum check value for use of this coupon is {0:c}", adjustment.ndMinCheckValue), false);
                        return false;
                    }
                }
            }

            // Add promotional reference to the adjustment record on the Open Order
            var webAdjustment = loadResult.Results.FirstOrDefault();
            if (webAdjustment != null)
            {
                var loadIntResult = await ServiceProvider.GetService<IDataSource>().AddPromotion(
                    _orderVm.CurrentOrder.nlOutletCode,
                    _orderVm.CurrentOrder.nlOrderNumber,
                    _orderVm.CurrentOrder.dTradingDate,
                    webAdjustment.nlReferenceNumber,
                    webAdjustment.nlWebPromotionalCode,
                    ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser.OnlineID.ToString());

                if (loadIntResult.HasError)
                {
                    IsBusy = false;
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Error", loadIntResult.Error.Message, false);
                    return false;
                }

                switch(loadIntResult.Result)
                {
                    case 0:
                        IsBusy = false;
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Error", "This promotional code can not be applied as it would make the check total less than zero", false);
                        break;
                    case -1:
                        IsBusy = false;
                        await ServiceProvider.GetService<IDialog>().ShowDialog("Error", "This coupon is not availiable for your selected store", false);
                        break;
                    default:

                        var totalOrder = await ServiceProvider.GetService<IDataSource>().TotalOrder(
                        _orderVm.CurrentOrder.nlOutletCode,
                        _orderVm.CurrentOrder.nlOrderNumber,
                        _orderVm.CurrentOrder.dTradingDate);

                        if (totalOrder.HasError)
                        {
                            IsBusy = false;
                            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", totalOrder.Error.Message, false);
                            return false;
                        }

                        _orderVm.CurrentOrder = totalOrder.Results.FirstOrDefault();
                        CheckSalesItemAvailability();
                        if (_orderVm.CurrentOrder != null)
                        {
                            //Determine if can pay at store is valid or not
                            var total = _orderVm.CurrentOrder.OpenOrderItems.Select(q => q.ncGrossTotal).Sum();
                            var maxCashValue = Store.WebOutletParameter.ndMinCashValue;
                            if (total > maxCashValue)
                            {
                                AllowPayAtStore = false;
                            }
                            else
                            {
                                AllowPayAtStore = true;
                            }
                        }
                        else
                        {
                            AllowPayAtStore = true;
                        }

                        IsBusy = false;

                        if (showDisplay)
                        {
                            await ServiceProvider.GetService<IDialog>().ShowDialog("", "Coupon added to order successfully", false);
                        }
                        return true;
                }               
            }

            return false;
        }

        /// <summary>
        /// Set up the view model
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SetupViewModel()
        {
            try
            {
                IsBusy = true;
                await _orderVm.Init();

                //If this is the Kount Class, we can decide to allow pay cash
                if (_kount != null)
                {
                    AllowPayNow = _kount.AllowPay;
                }

                if (_orderVm?.CurrentOrder == null)
                {
                    IsBusy = false;
                    return false;
                }


                // Delete Service
                await _orderingFunctions.DeleteSpecialItems(true);


                if (_kount != null && (_kount.LastOrderNoChecked != _orderVm.CurrentOrder.nlOrderNumber))
                {
                    _kount.Reset();
                }

                if (_kount != null && string.IsNullOrEmpty(_kount.DeviceData))
                {
                    if (DeviceInfo.Platform == DevicePlatform.Android)
                    {
                        _brainTreePay.GenerateSessionId();
                        _kount.DeviceData = _brainTreePay.SessionId;

                        await _brainTreePay.SetDeviceData();
                    }
                    else
                    {
                        _kount.DeviceData = await _brainTreePay.GetDeviceData();
                    }

                    _kount.Save();

                    //Log this information
                    string debugInfo = $"Store: {_orderVm?.CurrentOrder?.nlOutletCode}, " +
                        $"Order No: {_orderVm.CurrentOrder.nlOrderNumber}, " +
                        $"Trading Data: {_orderVm?.CurrentOrder?.dTradingDate.ToString("dd/MMM/yyyy")}, " +
                        $"Kount Device Data: {_kount?.DeviceData}";
                    DorverenHelper.DorverenDebug(debugInfo, true);
                }

                if (_orderVm.CurrentOrder.OnlineReservation != null)
                {
                    IsCapacityOrder = true;
                    await CheckCapacityCheck();
                }
                else
                {
                    IsCapacityOrder = false;
                }


                PayPalPaymentInProgress = false;

                //Curbside Pickup
                IsShowCurbSidePickup = false;
                IsCurbSidePickup = false;

                _orderVm.CurrentOrder.nlMobileOrderType = _orderVm.MobileOrderType;


                var outletLoadResult = await ServiceProvider.GetService<IDataSource>().LoadOutlets(_orderVm.CurrentOrder.nlOutletCode);
                if (outletLoadResult.HasError)
                    throw outletLoadResult.Error;


                Store = outletLoadResult.Results.FirstOrDefault();


                // Load the Auto Descriptions
                var autoDescriptions = await ServiceProvider.GetService<IDataSource>().LoadAutoDescriptions();

                if (autoDescriptions.HasError)
                    throw autoDescriptions.Error;

                // Load the Radius Mapping
                var radiusMap = await ServiceProvider.GetService<IDataSource>().LoadRadiusMapping(_orderVm.CurrentOrder.nlOutletCode);

                if (!radiusMap.HasError)
                {
                    radiusSite = radiusMap.Result;
                }

                AutoDescriptions = new ObservableCollection<DriveThruAutoDescription>(autoDescriptions.Results);

                //Get Current Time Zone
                CarInfo = Settings.CarInfo != null ? Settings.CarInfo : new CarInformation();

                CurrentUtcOffSet = _orderVm.CurrentOrder.nlUtcOffset;
                StoreLocalTimeFormatted = string.Format("Store Local Time: {0:hh:mm tt}", Common.GetLocalDateTime(DateTime.UtcNow, CurrentUtcOffSet));

                var loadResult = await ServiceProvider.GetService<IDataSource>().LoadOpenOrdersWithSalesTimes(
                    _orderVm.CurrentOrder.nlOutletCode,
                    _orderVm.CurrentOrder.nlOrderNumber,
                    _orderVm.CurrentOrder.dTradingDate);
                if (loadResult.HasError)
                {
                    throw loadResult.Error;
                }

                _orderVm.CurrentOrder = loadResult.Results.FirstOrDefault();

                CheckSalesItemAvailability();

                if (_orderVm.CurrentOrder != null && _orderVm.CurrentOrder.ncGrossTotal != null)
                {
                    //Set preperation time
                    if (_orderVm.MobileOrderType != (int)MobileOrderTypes.DriveThru && _orderVm.MobileOrderType != (int)MobileOrderTypes.ContactlessDineIn)
                    {
                        var prepTimeLoadResult = await ServiceProvider.GetService<IDataSource>().LoadPrepTime(_orderVm.CurrentOrder.ncGrossTotal.Value);

                        if (prepTimeLoadResult.HasError)
                            throw prepTimeLoadResult.Error;

                        if (prepTimeLoadResult.Results.Any())
                        {
                            var prepTime = prepTimeLoadResult.Results.FirstOrDefault();
                            if (prepTime != null)
                            {
                                PrepTimeMinutes = prepTime.nlMinutes;
                            }
                        }
                    }

                    if (_orderVm.MobileOrderType == (int)MobileOrderTypes.Delivery ||
                        _orderVm.MobileOrderType == (int)MobileOrderTypes.WayfareDelivery)
                    {
                        var deliveryPrepTimeLoadResult = await ServiceProvider.GetService<IDataSource>().DeliveryPrepTime(
                            _orderVm.CurrentOrder.ncGrossTotal.Value);

                        if (deliveryPrepTimeLoadResult.HasError)
                            throw deliveryPrepTimeLoadResult.Error;

                        var prepTime = deliveryPrepTimeLoadResult.Result;
                        if (prepTime != null)
                        {
                            PrepTimeMinutes = prepTime.nlMinutes;
                        }
                    }

                    StoreLocation = _orderVm.CurrentStore;
                    if (_orderVm.CurrentOrder.OnlineReservation == null)
                    {
                        ScheduleDateTime = Common.GetLocalDateTime(DateTime.UtcNow.AddMinutes(PrepTimeMinutes), CurrentUtcOffSet);
                        //Pickup time of the order from the booking wins all
                        if (_orderVm.CurrentOrder.dPickupDateTime != null &&
                             _orderVm.CurrentOrder.dPickupDateTime > Common.GetLocalDateTime(DateTime.UtcNow, CurrentUtcOffSet))
                        {
                            if (_orderVm.CurrentOrder.dPickupDateTime != null)
                                ScheduleDateTime = Common.GetLocalDateTime(_orderVm.CurrentOrder.dPickupDateTime.Value, CurrentUtcOffSet);
                        }
                    }
                    else
                    {
                        ScheduleDateTime = Common.GetLocalDateTime(_orderVm.CurrentOrder.OnlineReservation.dPickupDateTime, _orderVm.CurrentOrder.nlUtcOffset);
                    }

                    var localTime = Common.GetLocalDateTime(DateTime.UtcNow.AddMinutes(PrepTimeMinutes), CurrentUtcOffSet);

                    if (Store != null)
                    {
                        if (!string.IsNullOrEmpty(Store.tAddress1))
                            AddressLine1 = Store.tAddress1;

                        //Address line 2
                        string addressLine2 = "";
                        if (!string.IsNullOrEmpty(Store.tAddress2))
                            addressLine2 += Store.tAddress2 + ", ";
                        if (!string.IsNullOrEmpty(Store.tAddress3))
                            addressLine2 += Store.tAddress3 + ", ";
                        if (!string.IsNullOrEmpty(Store.tAddress4))
                            addressLine2 += Store.tAddress4 + ", ";
                        if (!string.IsNullOrEmpty(Store.tAddress5))
                            addressLine2 += Store.tAddress5 + ", ";
                        if (!string.IsNullOrEmpty(Store.tPostCode))
                            addressLine2 += Store.tPostCode + ", ";

                        addressLine2 = addressLine2.TrimEnd(',');
                        addressLine2 = string.Format("{0}\r\nTel: {1}", addressLine2, Store.tPhoneNumber);

                        AddressLine2 = addressLine2;
                    }

                    //Check for allowing pay at store
                    var user = ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser;
                    var total = _orderVm.CurrentOrder.OpenOrderItems.Select(q => q.ncGrossTotal).Sum();
                    if (total != null)
                    {
                        var value = total.Value;
                        if (Store != null && value > Store.WebOutletParameter.ndMinCashValue)
                        {
                            AllowPayAtStore = false;
                        }
                        else
                        {
                            AllowPayAtStore = true;
                        }

                        //Now check the user if they are limited to a cash payment
                        if (user.PayAtSiteMaxAmount != null && user.PayAtSiteMaxAmount > 0)
                        {
                            if (value > user.PayAtSiteMaxAmount)
                            {
                                AllowPayAtStore = false;
                            }
                        }

                        //Final one on user is for always allowed to pay at store
                        if (user.AlwaysAllowPayAtStore)
                        {
                            AllowPayAtStore = true;
                        }
                    }


                    //Get the Destination Areas
                    var areaSELoadResult = await ServiceProvider.GetService<IDataSource>().LoadSalesAreas();
                    if (areaSELoadResult.HasError)
                        throw areaSELoadResult.Error;

                    var sel = areaSELoadResult.Results.FirstOrDefault(q => q.nlSalesAreaCode == _orderVm.CurrentOrder.nbClosedDestination);

                    OrderFunctions.ForEach(areaSELoadResult.Results, q => { q.IsSelected = false; });
                    if (sel != null)
                    {
                        sel.IsSelected = true;
                    }

                    SalesAreas = areaSELoadResult.Results.ToObservableCollection();
                    SelectedArea = sel;


                    //Do our version information
                    var info = ServiceProvider.GetService<IHelpInfo>();
                    string settingsversion = "";
                    if (info != null)
                    {
                        settingsversion = info.GetVersionInformation();
                    }

                    var devicePlatForm = DeviceInfo.Platform.ToString();
                    _orderVm.CurrentOrder.tDeviceType = string.Format("{0}_{1}", devicePlatForm, settingsversion);
                    _orderVm.CurrentOrder.nlOnlineID = ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser.OnlineID;
                    UpdateScheduled();

                    loadResult = await ServiceProvider.GetService<IDataSource>().TotalOrderExtraInfo(_orderVm.CurrentOrder);
                    if (loadResult.HasError)
                        throw loadResult.Error;

                    if (Store != null)
                    {
                        PickupAreas = new ObservableCollection<OutletPickupArea>(Store.OutletPickupAreas.Where(q => !q.PickupArea.lFlyBuyArea).OrderBy(q => q.PickupArea.nlOrder));

                        //This is for the Curb Side Pickup Only
                        if (_orderVm.MobileOrderType == (int)MobileOrderTypes.CurbSidePickup)
                        {
                            PickupAreas = new ObservableCollection<OutletPickupArea>(Store.OutletPickupAreas.Where(q => q.PickupArea.lFlyBuyArea).OrderBy(q => q.PickupArea.nlOrder));
                            if (radiusSite == null)
                            {
                                string debugInfo = $"No radius record exists for outlet code {_orderVm.CurrentOrder.nlOutletCode} in WebRadiusMapping so we cannot setup curb side ordering";
                                DorverenHelper.DorverenDebug(debugInfo, true);
                                PickupAreas = new ObservableCollection<OutletPickupArea>();
                            }

                            if (!PickupAreas.Any())
                            {
                                // pick up areas aren't there, so we cannot support Curb side
                                _orderVm.MobileOrderType = (int)MobileOrderTypes.Standard;
                            }
                            else
                            {
                                IsShowCurbSidePickup = true;
                            }
                        }

                        // Clear just in case
                        OrderFunctions.ForEach(PickupAreas, q => { q.PickupArea.IsSelected = false; });

                        // Select the drive thru pickup area
                        if (_orderVm.MobileOrderType == (int)MobileOrderTypes.DriveThru)
                        {
                            SelectedPickupArea = PickupAreas.FirstOrDefault(q => q.nlPickupAreaCode == _orderVm.CurrentOrder.nlPickupAreaCode);

                            if (!PickupAreas.Any())
                            {
                                _orderVm.MobileOrderType = (int)MobileOrderTypes.Standard;
                            }
                            else
                            {
                                if (SelectedPickupArea == null)
                                {
                                    SelectedPickupArea = PickupAreas.OrderBy(q => q.PickupArea.nlOrder).FirstOrDefault();
                                }

                                if (SelectedPickupArea != null)
                                {
                                    SelectedPickupArea.PickupArea.IsSelected = true;
                                    SelectedPickupArea.PickupArea.SelectedValue = _orderVm.CurrentOrder.nlPickupAreaExtraValue;
                                }
                            }
                        }
                    }
                    
                    IsBusy = false;
                }
            
                IsBusy = false;

                return true;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
                return false;
            }
        }


        /// <summary>
        /// Handles a change of the scheduled date and time
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public async Task ScheduledDateTimeChanged(DateTime? value)
        {
            try
            {
                await Task.CompletedTask;
                _scheduleDateTime = value ?? default(DateTime);
                ScheduleDateTime = _scheduleDateTime;
                UpdateScheduled();
            }
            catch (Exception ex)
            {
                
                throw;
            }
        }


        /// <summary>
        ///     Add or Update a tip
        /// </summary>
        /// <returns></returns>
        private async Task AddTip()
        {
            decimal tip = _orderVm.TipTotal;
            await _orderingFunctions.DeleteSpecialItems(true);
            if (_delivery != null && _delivery.DeliveryConfig != null)
            {
                await _orderingFunctions.AddTip(_delivery.DeliveryConfig.DeliveryTipPlu, tip);
            }
            _orderVm.CalculateTotals();
            await Task.Delay(200);
        }

        /// <summary>
        ///     This method now checks the new Enhanced SAlesItemTime Table until the Global
        ///     Scheduling System is up and running, then we shall have to replace this method
        /// </summary>
        private void CheckSalesItemAvailability()
        {
            if (_orderVm == null || _orderVm.CurrentOrder == null)
                return;

            DeliveryConfig config = null;

            if (ServiceProvider.IsServiceRegistered<DeliveryHelper>())
            {
                config = ServiceProvider.GetService<DeliveryHelper>().DeliveryConfig;
            }

            foreach (var q in _orderVm.CurrentOrder.OpenOrderItems)
            {
                var srv = q?.OnlineSalesItemTime;
                var pickupDate = ScheduleDateTime;

                //Always Set to true if We don't know so it's already on the screen.
                q.IsAvailable = true;

                if (config != null)
                {
                    if (q.nlSalesItem == config.DeliveryFeeSalesItem)
                    {
                        //Do Nothing
                        continue;
                    }
                }

                if (config == null || q.nlSalesItem != config.DeliveryTipSalesItem)
                {
                    if (srv != null && srv.dStartDate != null && srv != null && srv.dEndDate != null &&
                        srv.lSpecficDates)
                    {
                        //Specific Dates is True
                        DateTime? fromDate = new DateTime(srv.dStartDate.Value.Year, srv.dStartDate.Value.Month, srv.dStartDate.Value.Day,
                            srv.dStartTime.Hour, srv.dStartTime.Minute, srv.dStartTime.Second);
                        DateTime? toDate = new DateTime(srv.dEndDate.Value.Year, srv.dEndDate.Value.Month, srv.dEndDate.Value.Day,
                            srv.dEndTime.Hour, srv.dEndTime.Minute, srv.dEndTime.Second);
                        if (pickupDate < fromDate || pickupDate > toDate)
                        {
                            q.IsAvailable = false;
                        }

                        continue;
                    }

                    //Day of the Week
                    if (srv != null)
                    {
                        if ((srv.nlDays & DateFunctions.GetDayOfWeekCode(ScheduleDateTime.DayOfWeek)) <= 0)
                        {
                            q.IsAvailable = false;
                        }
                        else
                        {
                            DateTime? fromDate = new DateTime(pickupDate.Year, pickupDate.Month, pickupDate.Day,
                                srv.dStartTime.Hour, srv.dStartTime.Minute, srv.dStartTime.Second);
                            DateTime? toDate = new DateTime(pickupDate.Year, pickupDate.Month, pickupDate.Day,
                                srv.dEndTime.Hour, srv.dEndTime.Minute, srv.dEndTime.Second);

                            if (pickupDate < fromDate || pickupDate > toDate)
                            {
                                q.IsAvailable = false;
                            }
                        }
                    }
                }
            }

            this._orderVm.RaisePropertyChanged("CurrentOrder");

        }//Method

        private async Task<bool> CheckForClosedStoreHours()
        {
            if (_orderVm.MobileOrderType == (int)MobileOrderTypes.Delivery || 
                _orderVm.MobileOrderType == (int)MobileOrderTypes.WayfareDelivery)
            {
                return true;
            }

            DateTime checkDate = ScheduleDateTime;

            //The closing time is the scheduled time plus the delivery cut off minutes
            if (_orderVm.MobileOrderType == (int)MobileOrderTypes.WayfareDelivery)
            {
                checkDate = ScheduleDateTime.AddMinutes(_orderVm.CurrentStore.nlDeliveryCutOffMinutes);
            }

            if (_orderVm?.CurrentOrder == null)
                return false;

            var loadResult = await ServiceProvider.GetService<IDataSource>().
                LoadStoreClosedTimes(_orderVm.CurrentOrder.nlOutletCode, checkDate, (int)Common.TradingAreaCodes.CastleBasement);

            if (loadResult.HasError)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", loadResult.Error.Message, false);
                return false;
            }

            if (loadResult.Results.Any())
            {
                string error = "This store is closed during the time you have selected Closed Hours";

                if (loadResult.Results.Any())
                {
                    if(_orderVm.MobileOrderType == (int)MobileOrderTypes.WayfareDelivery)
                    {
                        error = "Sorry, there is not enough time before closing for this ASAP order";
                        AddErrorForProperty("ScheduleDateTime", error);
                        return true;
                    }
                    else
                    {
                        var first = loadResult.Results.OrderByDescending(q => q.lOverride).FirstOrDefault();
                        if (first != null)
                        {
                            error += string.Format("{0} - {1}\r\n", first.dClosedStart.ToString("h:mm tt"), first.dClosedEnd.ToString("h:mm tt"));
                        }
                    }
                }

                AddErrorForProperty("ScheduleDateTime", error);
            }

            return true;
        }

        
    }//CLASS
}
