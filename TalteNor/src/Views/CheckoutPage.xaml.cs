/*
 * Runs a checkout screen: it takes two view models from the service provider, binds its controls
 * to one or the other, and keeps a date picker and a time picker in step with the checkout view
 * model's ScheduleDateTime. A change in either picker builds a new DateTime from the picked part
 * plus the rest of ScheduleDateTime and runs ScheduledDateTimeChangedCmd. A change to
 * ScheduleDateTime flows back into the pickers through UpdateDateTime. Each direction does nothing
 * when the values already agree, which stops the two from feeding each other in a loop.
 * OnAppearing attaches the event handlers and does the one-time setup, and Dispose detaches them
 * and drops the view models. Errors are shown through the IDialog service or ignored.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Views;

public partial class CheckoutPage : MyBasePage, IDisposable
{
    /// <summary>
    /// Checkout view model; set to null by Dispose, and several handlers return early when it is
    /// null.
    /// </summary>
    private ViewModel.CheckoutViewModel _vm;
    /// <summary>
    /// Supplies the order data, totals and order type that the totals, date, time and pickup
    /// controls bind to.
    /// </summary>
    private ViewModel.OrderViewModel _orderVm;

    /// <summary>
    /// Cleared only at the end of the first-appearance block, so if SetupViewModel throws, the next
    /// appearance runs the setup again.
    /// </summary>
    private bool _firstTime = true;

    public CheckoutPage()
    {
        try
        {
            InitializeComponent();
            this.On<iOS>().SetUseSafeArea(true);
            this.On<iOS>().SetLargeTitleDisplay(LargeTitleDisplayMode.Always);
            Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

            // The busy indicator takes the page itself as its binding source, unlike the other
            // controls, which bind to a view model.
            LocalIsBusy.BindingContext = this;

            var vm = ServiceProvider.GetService<ViewModel.CheckoutViewModel>();
            _orderVm = ServiceProvider.GetService<ViewModel.OrderViewModel>();
            // Coupons start hidden; OnAppearing shows them once at least one coupon is applied.
            vm.ShowCoupons = false;
            // A new collection is built from the stored coupons (none stored gives an empty one), so
            // adding to or removing from it leaves Settings.AppliedCoupons unchanged.
            vm.AppliedCoupons = new ObservableCollection<ValralioOffer>(Settings.AppliedCoupons ?? new List<ValralioOffer>());

            _vm = vm;

            NowToolbar.ShowBackOption = true;
            NowToolbar.ShowLocationOption = false;
            NowToolbar.ShowMenuOption = false;
            NowToolbar.ShowRewardOption = false;
            NowToolbar.ShowOrderOption = false;

            // Each control resolves its bindings against the view model set here, so moving a
            // control to the other view model changes what its bindings find.
            BindingContext = _vm;
            StoreControl.BindingContext = _vm;
            ControlSalesArea.BindingContext = _vm;
            salesAreaHolder.BindingContext = _orderVm;
            OrderRepeater.BindingContext = _orderVm;
            BindableLayout.SetItemTemplate(OrderRepeater, CreateCheckItemTemplate());
            GridTotals.BindingContext = _orderVm;
            AdjustmentHolder.BindingContext = _orderVm;

            dateHolder.BindingContext = _orderVm;
            timeHolder.BindingContext = _orderVm;

            pickupControl.BindingContext = _vm;
            pickupControlHolder.BindingContext = _orderVm;
            txtPickupText.BindingContext = _orderVm;
            chkCurbSide.BindingContext = _vm;

            MainPageHolder.Focus();
        }
        catch (Exception e)
        {
            // A failure before _vm is assigned leaves it null, and the handlers that check _vm
            // then do nothing.
            ServiceProvider.GetService<ViewModel.Interfaces.IDialog>()
                .ShowDialog("Error", e.FullMessage());
        }
    }

    private async void InstructionControl_OnInstructionTextChanged(object sender, EventArgs e)
    {
        try
        {
			// The save command runs on every change to the instruction text, and any failure is
			// ignored without telling the user.
			if (_vm != null) await _vm.SaveExtraInformationCmd.ExecuteAsync(null);
        }
        catch (Exception) { }
    }

    protected override async void OnAppearing()
    {
        try
        {
            // Handlers are removed and added again on every appearance and removed in Dispose, so
            // a page shown more than once without Dispose still holds each handler only once.
            _vm.PropertyChanged -= _vm_PropertyChanged;
            _orderVm.PropertyChanged -= _orderVm_PropertyChanged;
            SelectedDate.PropertyChanged -= SelectedDate_PropertyChanged;
            SelectedTime.PropertyChanged -= SelectedTime_PropertyChanged;
            InstructionControl.OnInstructionTextChanged -= InstructionControl_OnInstructionTextChanged;
            _vm.PropertyChanged += _vm_PropertyChanged;
            _orderVm.PropertyChanged += _orderVm_PropertyChanged;
            SelectedDate.PropertyChanged += SelectedDate_PropertyChanged;
            SelectedTime.PropertyChanged += SelectedTime_PropertyChanged;
            InstructionControl.OnInstructionTextChanged += InstructionControl_OnInstructionTextChanged;

            // Loading the view model and setting the picker limits happens once per page instance,
            // not on each return to the page.
            if (_firstTime)
            {
                IsBusy = true;
                await _vm.SetupViewModel();
                // Runs after SetupViewModel so the pickers show the schedule loaded there; its
                // finally block also clears the IsBusy set just above.
                UpdateDateTime();
                // The earliest selectable date is today by the device clock.
                SelectedDate.MinimumDate = DateTime.Now.Date;

                // Only the two future current-day order types get an upper bound, 30 days ahead;
                // for example, a page opened on the 1st of a 31-day month allows dates up to the
                // 31st.
                if (_orderVm.MobileOrderType == (int)(ToGoOrderMobileOrderTypes.FutureCurrentDayDelivery)
                       || _orderVm.MobileOrderType == (int)(ToGoOrderMobileOrderTypes.FutureCurrentDayPickup))
                {
                    SelectedDate.MaximumDate = DateTime.Now.Date.AddDays(30);
                }

                _firstTime = false;
            }

            if (_vm != null)
            {
                if (_vm.AppliedCoupons != null)
                {
                    // Runs on every appearance, so coupons applied while the page was hidden
                    // become visible when it is shown again.
                    _vm.ShowCoupons = _vm.AppliedCoupons.Any();
                }
            }

            base.OnAppearing();

        }
        catch (Exception e)
        {
            // A throw from SetupViewModel skips UpdateDateTime, so the busy state set on first
            // appearance must be cleared here.
            IsBusy = false;
            await ServiceProvider.GetService<ViewModel.Interfaces.IDialog>()
                .ShowDialog("Error", e);
        }
    }

    private void _orderVm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only a GrossTotal change rebuilds the hint, so a change to the subtotal, tax or discount
        // alone leaves the old text until GrossTotal changes.
        if (e.PropertyName != nameof(_orderVm.GrossTotal)) return;

        try
        {
            // For example, subtotal 10, tax 0.8, discount 0 and gross 10.8 give the lines SubTotal
            // $10.00, Tax $0.80, Discount $0.00 and Total $10.80.
            var stringTotal = "SubTotal $" + _orderVm.SubTotal.ToString("0.00") + Environment.NewLine +
                              "Tax $" + _orderVm.TaxTotal.ToString("0.00") + Environment.NewLine +
                              "Discount $" + _orderVm.DiscountTotal.ToString("0.00") + Environment.NewLine +
                              "Total $" + _orderVm.GrossTotal.ToString("0.00");
            AutomationProperties.SetIsInAccessibleTree(this.GridTotals, true);
            SemanticProperties.SetHint(this.GridTotals, stringTotal);
        }
        catch { }
    }

    private async void SelectedTime_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        try
        {
            if (_vm == null) return;
            IsBusy = true;
            try
            {
                // Acts only when the hour or minute differs from ScheduleDateTime, so a picker
                // update written by UpdateDateTime does not run the command again.
                if (e.PropertyName == nameof(SelectedTime.Time))
                    if (SelectedTime != null && (_vm.ScheduleDateTime.Hour != SelectedTime.Time.Value.Hours || _vm.ScheduleDateTime.Minute != SelectedTime.Time.Value.Minutes))
                    {
                        // Keeps the scheduled day and sets seconds to zero; for example, a
                        // schedule at 14:30 and a pick of 16:05 give the same day at 16:05:00.
                        var dt = new DateTime(_vm.ScheduleDateTime.Year, _vm.ScheduleDateTime.Month,
                            _vm.ScheduleDateTime.Day, SelectedTime.Time.Value.Hours, SelectedTime.Time.Value.Minutes, 0);

                        // Only delivery orders are checked against an earliest allowed time; other
                        // order types pass any picked time to the command.
                        if (_vm.OrderType == (int)ToGoOrderMobileOrderTypes.Delivery)
                        {
                            // Earliest delivery time in UTC is now plus preparation minutes plus
                            // the quoted delivery duration; for example, 20 and 25 minutes give
                            // now plus 45 minutes.
                            var minDate = DateTime.UtcNow.AddMinutes(_vm._delivery.PrepMinutes)
                                .AddMinutes(_vm._delivery.CurrentQuote.nlDeliveryDurationMinutes);
                            // Converted before the seconds are trimmed, and used both for the
                            // message and for the replacement time.
                            var minLocal = Common.GetLocalDateTime(minDate, _orderVm.CurrentOrder.nlUtcOffset);
                            minDate = minDate.AddSeconds(-minDate.Second);

                            // Compares the picked time, converted to UTC, against minDate with its
                            // seconds cut off, so a pick in the same minute as the earliest delivery
                            // time still passes.
                            if (Common.GetLocalDateTime(dt, Math.Abs(_orderVm.CurrentOrder.nlUtcOffset)) < minDate)
                            {
                                await ServiceProvider.GetService<ViewModel.Interfaces.IDialog>()
                                    .ShowDialog("Validation",
                                        "Scheduled date cannot be less than " + minLocal.ToString("MM/dd/yyyy hh:mm tt"));

                                // A rejected pick is replaced with the earliest allowed minute,
                                // with seconds dropped, and the return skips the normal command
                                // run below.
                                dt = new DateTime(minLocal.Year, minLocal.Month, minLocal.Day, minLocal.Hour, minLocal.Minute, 0);
                                await _vm.ScheduledDateTimeChangedCmd.ExecuteAsync(dt);
                                return;
                            }
                        }

                        await _vm.ScheduledDateTimeChangedCmd.ExecuteAsync(dt);
                    }
            }
            catch (Exception ex)
            {
                await ServiceProvider.GetService<ViewModel.Interfaces.IDialog>()
                    .ShowDialog("Error", ex);
            }
            finally
            {
                // Runs after the early return above too, so the busy state is always cleared.
                IsBusy = false;
            }
        }
        catch (Exception) { }
    }

    private async void SelectedDate_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        try
        {
            if (_vm == null) return;
            IsBusy = true;
            try
            {
                // Acts only when the year, month or day differs from ScheduleDateTime, which keeps
                // picker updates from UpdateDateTime from running the command again.
                if (e.PropertyName == nameof(SelectedDate.Date))
                    if (SelectedDate != null && (_vm.ScheduleDateTime.Year != SelectedDate.Date.Value.Year ||
                                                 _vm.ScheduleDateTime.Month != SelectedDate.Date.Value.Month ||
                                                 _vm.ScheduleDateTime.Day != SelectedDate.Date.Value.Day))
                    {
                        // Keeps the hour, minute and second of the current schedule; unlike a time
                        // change, a date change gets no earliest-delivery check here.
                        var dt = new DateTime(SelectedDate.Date.Value.Year, SelectedDate.Date.Value.Month, SelectedDate.Date.Value.Day,
                            _vm.ScheduleDateTime.Hour, _vm.ScheduleDateTime.Minute, _vm.ScheduleDateTime.Second);

                        await _vm.ScheduledDateTimeChangedCmd.ExecuteAsync(dt);
                    }
            }
            catch (Exception ex)
            {
                await ServiceProvider.GetService<ViewModel.Interfaces.IDialog>()
                    .ShowDialog("Error", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Copies ScheduleDateTime into the pickers. Setting a picker raises its PropertyChanged
    /// handler, which then finds equal values and returns without running a command.
    /// </summary>
    private async void UpdateDateTime()
    {
        try
        {
            if (_vm == null) return;
            IsBusy = true;
            try
            {
                if (SelectedTime != null)
                    if (SelectedTime.Time.Value.Hours != _vm.ScheduleDateTime.Hour ||
                        SelectedTime.Time.Value.Minutes != _vm.ScheduleDateTime.Minute)
                        SelectedTime.Time = new TimeSpan(0, _vm.ScheduleDateTime.Hour, _vm.ScheduleDateTime.Minute, 0);

                if (SelectedDate != null)
                    if (SelectedDate.Date.Value.Year != _vm.ScheduleDateTime.Year ||
                        SelectedDate.Date.Value.Month != _vm.ScheduleDateTime.Month ||
                        SelectedDate.Date.Value.Day != _vm.ScheduleDateTime.Day)
                        SelectedDate.Date = _vm.ScheduleDateTime.Date;
            }
            catch (Exception e)
            {
                await ServiceProvider.GetService<ViewModel.Interfaces.IDialog>()
                    .ShowDialog("Error", e);
            }
            finally
            {
                IsBusy = false;
            }
        }
        catch (Exception) { }
    }

    private void _vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        try
        {
            // Only a ScheduleDateTime change refreshes the pickers; other view-model properties
            // are ignored here.
            if (e.PropertyName == nameof(_vm.ScheduleDateTime))
                UpdateDateTime();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Undoes OnAppearing by detaching the same five handlers, then clears binding contexts, sets
    /// both view models to null so later handler calls exit early, disposes the toolbar and removes
    /// the content. Errors are ignored, and the finally block clears IsBusy.
    /// </summary>
    public void Dispose()
    {
        try
        {
            IsBusy = true;
            _vm.PropertyChanged -= _vm_PropertyChanged;
            _orderVm.PropertyChanged -= _orderVm_PropertyChanged;
            SelectedDate.PropertyChanged -= SelectedDate_PropertyChanged;
            SelectedTime.PropertyChanged -= SelectedTime_PropertyChanged;
            InstructionControl.OnInstructionTextChanged -= InstructionControl_OnInstructionTextChanged;

            BindingContext = null;
            StoreControl.BindingContext = null;
            ControlSalesArea.BindingContext = null;
            OrderRepeater.BindingContext = null;
            GridTotals.BindingContext = null;
            _vm = null;
            _orderVm = null;
            NowToolbar.Dispose();
            this.Content = null;
        }
        catch (Exception) { }
        finally
        {
            IsBusy = false;
        }
    }

    private async void ControlSalesArea_OnProductChanged(object sender, SalesArea e)
    {
        try
        {
            // Picking the area that is already selected does nothing, so the command and busy
            // state are skipped.
            if (e == _vm.SelectedArea) return;

            IsBusy = true;
            try
            {
                await _vm?.DestinationAreaChangedCmd.ExecuteAsync(e);
            }
            catch (Exception exception)
            {
                await ServiceProvider.GetService<ViewModel.Interfaces.IDialog>()
                    .ShowDialog("Error", exception);
            }
            finally
            {
                IsBusy = false;
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Navigation goes through IMobileNavigation; returning true on both paths means the platform's
    /// default back handling never runs.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        try
        {
            ServiceProvider.GetService<Interfaces.IMobileNavigation>().GoBack();

            return true;
        }
        catch (Exception)
        {
            return true;
        }
    }


    private async void SelectedTime_OnTapped(object sender, TappedEventArgs e)
    {
        try
        {
            // The picker is given the control itself, and the chosen time comes back through
            // SelectedTime's PropertyChanged handler above.
            await ServiceProvider.GetService<Interfaces.IDeviceHelper>().OpenTimePicker(SelectedTime);
        }
        catch (Exception)
        {
        }
    }

    private void PickupAreasControl_OnPickupAreaChanged(object sender, OutletPickupArea e)
    {
        // A null area is ignored, so the previous pickup area stays selected.
        if (e == null) return;
        if (_vm != null)
            _vm.SelectedPickupArea = e;
    }

    private async void CustomCheckBox_OnCheckChanged(object sender, bool e)
    {
        try
        {
            // Unchecking needs no checks; only checking requires both notification and location
            // permission.
            if (e)
            {
                var location = new LocationFunctions();
                var hasLoaction = await location.HasLocationPermission();

                var permissionStatus =
                    await Permissions.CheckStatusAsync<Permissions.PostNotifications>();

                if (permissionStatus != PermissionStatus.Granted || !hasLoaction)
                {
                    // If either permission is missing, the box is set back to unchecked, a dialog
                    // explains why, and the app's settings page opens.
                    chkCurbSide.IsChecked = false;

                    await ServiceProvider.GetService<ViewModel.Interfaces.IDialog>()
                        .ShowDialog("Curbside", "Curbside orders require permissions to notifications and location, please enable these permissions",
                            true);
                    AppInfo.Current.ShowSettingsUI();
                }
                else
                {
                    chkCurbSide.IsChecked = true;
                }
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<ViewModel.Interfaces.IDialog>().ShowDialog("Error", ex);
        }
    }

    private async void SelectedDate_Tapped(object? sender, TappedEventArgs e)
    {
        try
        {
            // As with the time picker, the chosen date comes back through SelectedDate's
            // PropertyChanged handler; failures to open the picker are ignored.
            await ServiceProvider.GetService<Interfaces.IDeviceHelper>().OpenDatePicker(SelectedDate);
		}
		catch (Exception)
		{
		}
	}
}
