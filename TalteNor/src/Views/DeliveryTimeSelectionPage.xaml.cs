/*
 * Lets the user choose between an as-soon-as-possible delivery and a scheduled one, and pick the
 * scheduled date and time. The constructor gets the delivery and order view models from the
 * service provider and sets the two radio buttons from the current quote's lScheduled flag. It
 * then binds the page to the delivery view model and copies its ScheduledDeliveryDate into the
 * date and time pickers. Picker changes flow back through the PropertyChanged handlers, which
 * rebuild ScheduledDeliveryDate from one picker plus the rest of the stored value. The time
 * handler also enforces a minimum time. Backing out runs DeleteWebDeliveryCmd before navigating
 * back.
 */
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.Views;

public partial class DeliveryTimeSelectionPage : MyBasePage, IDisposable
{
    /// <summary>
    /// Delivery view model that supplies CurrentQuote, ScheduledDeliveryDate and PrepMinutes, and
    /// is also the page's BindingContext. It stays null if the constructor fails before resolving
    /// it, which is why the picker handlers check it first.
    /// </summary>
    private readonly DeliveryViewModel _vm;
    /// <summary>
    /// Supplies the current order's nlUtcOffset, used to turn the minimum delivery time into the
    /// order's local time.
    /// </summary>
    private readonly OrderViewModel _orderVm;
    private readonly ListPage _popup = new ListPage();
    
    public DeliveryTimeSelectionPage()
    {
        // Any setup failure is swallowed, so the page is still created, possibly without view
        // models or bindings.
        try
        {
            InitializeComponent();
           
            // On iOS, content stays within the safe area and the large title is always shown. The
            // navigation bar is hidden, and the custom toolbar shows only its back option.
            Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>(), true);
            Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.SetLargeTitleDisplay(On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>(), Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.LargeTitleDisplayMode.Always);
            NavigationPage.SetHasNavigationBar(this, false);
        
            NowToolbar.ShowBackOption = true;
            NowToolbar.ShowLocationOption = false;
            NowToolbar.ShowMenuOption = false;
            NowToolbar.ShowOrderOption = false;
            NowToolbar.ShowRewardOption = false;

            _vm = ServiceProvider.GetService<DeliveryViewModel>();
            _orderVm = ServiceProvider.GetService<OrderViewModel>();

            // Exactly one radio starts checked, matching the quote's flag. Checking a radio can
            // raise its CheckedChanged handler, which writes the same value back to the quote.
            radioASAP.IsChecked = !_vm.CurrentQuote.lScheduled;
            radioScheduled.IsChecked = _vm.CurrentQuote.lScheduled;

            BindingContext = _vm;
            // Runs after BindingContext is set. UpdateDateTime is async void, so the constructor
            // does not wait for it.
            UpdateDateTime();

        }
        catch (Exception ex)
        {

            var s = ex.Message;
        }
    }

    /// <summary>
    /// The base OnAppearing runs only after a 500 ms delay. Because the method is async void, the
    /// caller does not wait for it.
    /// </summary>
    protected override async void OnAppearing()
    {
        await Task.Delay(500);
        base.OnAppearing();
    }

    /// <summary>
    /// Copies ScheduledDeliveryDate into the pickers, writing only when the hour or minute, or the
    /// calendar day, differs. A picker write raises PropertyChanged, but the handlers then find no
    /// difference and do not write back. A null ScheduledDeliveryDate throws on .Value, and the
    /// error is shown in a dialog.
    /// </summary>
    private async void UpdateDateTime()
    {
        try
        {
            if (_vm == null)
                return;

            IsBusy = true;

            try
            {
                try
                {
                    if (SelectedTime != null)
                    {
                        if (SelectedTime.Time.Value.Hours != _vm.ScheduledDeliveryDate.Value.Hour ||
                            SelectedTime.Time.Value.Minutes != _vm.ScheduledDeliveryDate.Value.Minute)
                        {
                            // Seconds are dropped, so 14:35:20 becomes a TimeSpan of 14:35:00.
                            SelectedTime.Time = new TimeSpan(0, _vm.ScheduledDeliveryDate.Value.Hour,
                                _vm.ScheduledDeliveryDate.Value.Minute, 0);
                        }
                    }

                    if (SelectedDate != null)
                    {
                        if (SelectedDate.Date.Value.Year != _vm.ScheduledDeliveryDate.Value.Year
                            || SelectedDate.Date.Value.Month != _vm.ScheduledDeliveryDate.Value.Month
                            || SelectedDate.Date.Value.Day != _vm.ScheduledDeliveryDate.Value.Day)
                        {
                            SelectedDate.Date = _vm.ScheduledDeliveryDate.Value.Date;
                        }
                    }
                }
                catch (Exception x)
                {
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Error", x, false);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Drops focus from the date picker, waits about 100 ms, then focuses it again. Any error is
    /// ignored.
    /// </summary>
    private async void SelectedDateTapped(object sender, TappedEventArgs e)
    {
        try
        {
            SelectedDate?.Unfocus();
            await Task.Run(() => { return Task.Delay(100); });
            SelectedDate?.Focus();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Same unfocus, wait and refocus sequence as the date row, applied to the time picker.
    /// </summary>
    private async void SelectedTime_OnTapped(object sender, TappedEventArgs e)
    {
        try
        {
            SelectedTime?.Unfocus();
            await Task.Run(() => { return Task.Delay(100); });
            SelectedTime?.Focus();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Clears the binding, disposes the toolbar and removes the page content. Exceptions are
    /// ignored.
    /// </summary>
    public void Dispose()
    {
        try
        {
            BindingContext = null;
            NowToolbar.Dispose();
            Content = null;
        }
        catch (Exception)
        {
          
        }
    }

    /// <summary>
    /// Runs DeleteWebDeliveryCmd with a null parameter, then goes back through IMobileNavigation.
    /// It returns true even on failure, so the default back handling never runs.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        try
        {
            _vm.DeleteWebDeliveryCmd.Execute(null);
            ServiceProvider.GetService<IMobileNavigation>().GoBack();
            return true;
        }
        catch (Exception)
        {
            return true;
        }
    }

    /// <summary>
    /// Editing the address takes the same path as back, so the web delivery is deleted before
    /// leaving.
    /// </summary>
    private void EditAddressTapped(object sender, TappedEventArgs e)
    {
        OnBackButtonPressed();
    }

    /// <summary>
    /// Tapping the row checks the radio and sets the flag directly. The radio's CheckedChanged
    /// handler may set it again to the same value.
    /// </summary>
    private void AsapTapped(object sender, TappedEventArgs e)
    {
        radioASAP.IsChecked = true;
        _vm.CurrentQuote.lScheduled = false;
    }

    private void ScheduledTapped(object sender, TappedEventArgs e)
    {
        radioScheduled.IsChecked = true;
        _vm.CurrentQuote.lScheduled = true;
    }

    /// <summary>
    /// Reacts only to the time picker's Time property, and only when its hour or minute differs
    /// from ScheduledDeliveryDate. The new value keeps the stored date and takes the picked hour
    /// and minute, with seconds set to zero.
    /// </summary>
    private async void SelectedTime_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        try
        {
            if (_vm == null)
                return;

            IsBusy = true;

            try
            {
                try
                {
                    if (e.PropertyName == TimePicker.TimeProperty.PropertyName && SelectedTime != null)
                    {
                        if (_vm.ScheduledDeliveryDate.Value.Hour != SelectedTime.Time.Value.Hours ||
                            _vm.ScheduledDeliveryDate.Value.Minute != SelectedTime.Time.Value.Minutes)
                        {
                            var scheduledUser = new DateTime(_vm.ScheduledDeliveryDate.Value.Year,
                                                 _vm.ScheduledDeliveryDate.Value.Month,
                                                 _vm.ScheduledDeliveryDate.Value.Day,
                                                 SelectedTime.Time.Value.Hours, SelectedTime.Time.Value.Minutes, 0);

                            // The earliest allowed time is the current UTC time plus PrepMinutes
                            // plus the quote's delivery duration. It is then converted with the
                            // order's UTC offset into minLocal.
                            var prepMinUtc = DateTime.UtcNow.AddMinutes(_vm.PrepMinutes);
                            var minSchedDt = prepMinUtc.AddMinutes(_vm.CurrentQuote.nlDeliveryDurationMinutes);
                            // minLocal is the same minimum converted with the order's UTC offset.
                            // It is used for the comparison, the message text and the
                            // replacement time.
                            var minLocal = Common.GetLocalDateTime(minSchedDt,_orderVm.CurrentOrder.nlUtcOffset);
                            //avoid miscalculations due to different execution time
                            minSchedDt = minSchedDt.AddSeconds(-minSchedDt.Second);

                            // The picked time is already local, so it is compared with the local
                            // minimum truncated to whole minutes.
                            var scheduledLocal = scheduledUser;
                            // minLocal is truncated to the whole minute before comparing. For
                            // example, with minLocal at 12:45:40 the bound is 12:45:00. A pick of
                            // 12:44 is rejected and replaced, while a pick of 12:45 is accepted.
                            if (scheduledLocal < minLocal.AddTicks(-(minLocal.Ticks % TimeSpan.TicksPerMinute)))
                            {                            
                                // The message shows minLocal in month/day/year, 12-hour format.
                                // The replacement copies minLocal down to the minute, with seconds
                                // set to zero.
                                await ServiceProvider.GetService<IDialog>().ShowDialog("Validation", $"Scheduled date cannot be less than {minLocal:MM/dd/yyyy hh:mm tt}", false);
                                scheduledUser = new DateTime(minLocal.Year,
                                                 minLocal.Month,
                                                 minLocal.Day,
                                                 minLocal.Hour,
                                                 minLocal.Minute,0);
                                _vm.ScheduledDeliveryDate = scheduledUser;
                            }
                            else
                            {
                                _vm.ScheduledDeliveryDate = scheduledUser;
                            }

                        }
                    }
                }
                catch (Exception x)
                {
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Error", x, false);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Reacts only to the date picker's Date property, and only when the calendar day differs. The
    /// new value takes the picked year, month and day and keeps the stored hour, minute and second.
    /// No minimum check is applied here.
    /// </summary>
    private async void SelectedDate_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        try
        {
            if (_vm == null)
                return;

            IsBusy = true;

            try
            {
                try
                {
                    if (e.PropertyName == DatePicker.DateProperty.PropertyName && SelectedDate != null)
                    {
                        if (_vm.ScheduledDeliveryDate.Value.Year != SelectedDate.Date.Value.Year ||
                            _vm.ScheduledDeliveryDate.Value.Month != SelectedDate.Date.Value.Month ||
                            _vm.ScheduledDeliveryDate.Value.Day != SelectedDate.Date.Value.Day)
                        {
                            var scheduledUser = new DateTime(SelectedDate.Date.Value.Year,
                                SelectedDate.Date.Value.Month,
                                SelectedDate.Date.Value.Day,
                                _vm.ScheduledDeliveryDate.Value.Hour,
                                _vm.ScheduledDeliveryDate.Value.Minute, _vm.ScheduledDeliveryDate.Value.Second);

                            _vm.ScheduledDeliveryDate = scheduledUser;
                        }
                    }
                }
                catch (Exception x)
                {
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Error", x, false);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Only the radio that became checked writes the flag. The event raised for the unchecked radio
    /// (e.Value false) is ignored, so each switch writes lScheduled once.
    /// </summary>
    private void radioASAP_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        if (e.Value)
            _vm.CurrentQuote.lScheduled = false;
    }

    private void radioScheduled_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        if (e.Value)
            _vm.CurrentQuote.lScheduled = true;
    }
}
