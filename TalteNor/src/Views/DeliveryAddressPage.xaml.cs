/*
 * Lets the user pick a delivery address and a drop-off choice, using a DeliveryViewModel taken
 * from the service provider as the binding context. Tapping the address picker fills a reusable
 * ListPage popup with the address strings and shows it as a modal. When the user picks one, the
 * chosen text is matched back to an address and passed to ChangeSelectedAddressCmd. On first
 * appearance the view model is set up and the two radio buttons are set from niDeliverableAction.
 * A LoginChangedMessage with false navigates away, and Dispose unregisters the page and detaches
 * the popup.
 */
using TalteNor.ViewModel;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Markup;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using NavigationPage = Microsoft.Maui.Controls.NavigationPage;
using static CommunityToolkit.Maui.Markup.GridRowsColumns;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;
using TalteNor.Interfaces;
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.Controls;


namespace TalteNor.Views;

public partial class DeliveryAddressPage : MyBasePage, IDisposable, IRecipient<LoginChangedMessage>
{
    /// <summary>
    /// Stays null if the service isn't registered; most handlers return early in that case.
    /// </summary>
    private readonly DeliveryViewModel? _vm;
    private bool _firstTime = true;
    /// <summary>
    /// One popup instance is reused for every showing; its result handler is attached once here and
    /// removed in Dispose.
    /// </summary>
    private readonly ListPage _popup = new ListPage();
    private bool _modelOpen = false;
    bool _isEditMode = false;
    public DeliveryAddressPage(bool isEditMode)
	{
		try
		{
            _isEditMode = isEditMode;
			InitializeComponent();
			this.On<iOS>().SetUseSafeArea(true);
			this.On<iOS>().SetLargeTitleDisplay(LargeTitleDisplayMode.Always);
			NavigationPage.SetHasNavigationBar(this, false);

			NowToolbar.ShowBackOption = true;
			NowToolbar.ShowLocationOption = true;
			NowToolbar.ShowMenuOption = true;
			NowToolbar.ShowOrderOption = true;
			NowToolbar.ShowRewardOption = false;

			_vm = ServiceProvider.GetService<DeliveryViewModel>();
			this.BindingContext = _vm;


			_popup.OnDialogResult += _popup_OnDialogResult;
			_modelOpen = false;

			// Paired with UnregisterAll in Dispose so the messenger stops delivering login changes
			// to this page.
			WeakReferenceMessenger.Default.Register(this);
		}
		catch (Exception ex)
		{
			var m = ex.Message;
		}
	}

	private async void _popup_OnDialogResult(object sender, ListSelectEventArgs e)
	{
		try
		{
			// The modal is closed before any checks, so it is dismissed even when nothing usable
			// was selected.
			await ServiceProvider.GetService<IMobileNavigation>().GoBack();
			_modelOpen = false;
			if (_vm is null) return;
			if (string.IsNullOrEmpty(e.SelectedItem)) return;

			// Matches on address text alone, so if two addresses share the same tAddress, the
			// first in collection order is chosen.
			var addr = _vm.DeliveryAddresses.FirstOrDefault(q => q.tAddress == e.SelectedItem);
			if (addr is null) return;

			if(_vm.ChangeSelectedAddressCmd.CanExecute(addr))
			{
				await _vm.ChangeSelectedAddressCmd.ExecuteAsync(addr);
			
			}

		}
		catch (Exception ex)
		{
			await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
		}
	}

	protected override async void OnAppearing()
	{
		try
		{
			await Task.Delay(500);

			// The editing mode is applied on every appearance, but setup and radio seeding happen
			// only the first time.
			_vm.IsEditingMode = _isEditMode;
			if (_firstTime == true)
			{

				await _vm.SetupViewModel();
				// A value of 1 checks "leave at door" and 2 checks "meet at door"; any other
				// value, or no address, leaves both unchecked.
				this.radioLeaveAtDoor.IsChecked = _vm.DeliveryAddress?.niDeliverableAction == 1;
				this.radioMeetAtDoor.IsChecked = _vm.DeliveryAddress?.niDeliverableAction == 2;
				base.OnAppearing();

				_firstTime = false;
			}
		}
		catch (Exception ex)
		{
			await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
		}
	}

	public void Dispose()
	{
		try
		{
			WeakReferenceMessenger.Default.UnregisterAll(this);

			_popup.OnDialogResult -= _popup_OnDialogResult;
			_popup.Dispose();

			this.BindingContext = null;


			NowToolbar.Dispose();
			this.Content = null;


		}
		catch (Exception ex)
		{

		}
	}

	private void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
	{
		ShowList();
	}

	private void OutletPickerTapped(object sender, TappedEventArgs e)
	{
		if (_vm is null) return;

        ShowList();
    }

	private async void AddAddressTapped(object sender, TappedEventArgs e)
	{
		if (_vm is null) return;

		await _vm.AddAddressCmd.ExecuteAsync(null);
	}

    private async void ShowList()
    {
        try
        {
			// This flag stops a second tap from opening the popup twice; it is cleared in the
			// dialog result handler after the modal is closed, or when opening the popup fails.
			if (_modelOpen) return;
            if (_vm is null) return;

            _modelOpen = true;
            WebDeliveryAddress? addr = null;
            if (_vm.DeliveryAddresses != null && _vm.DeliveryAddress != null && _vm.DeliveryAddresses.Count > 0)
            {
                addr = _vm.DeliveryAddresses.FirstOrDefault(q => q == _vm.DeliveryAddress);
            }

            _popup.Header = "Select Address";
            _popup.Message = "Choose the address for this delivery";
            // The popup gets plain strings sorted by address text; the current address text is the
            // preselection, or "" when none matches.
            var s = _vm.DeliveryAddresses.OrderBy(q => q.tAddress).Select(q => q.tAddress).ToList();
            _popup.ShowPopup(s, addr?.tAddress ?? "");
            // A false result means the modal was not shown, so no dialog result will arrive to
            // clear the flag; it is cleared here instead.
            if (!await ServiceProvider.GetService<IMobileNavigation>().ShowModal(_popup)) _modelOpen = false;

        }
        catch (Exception ex)
        {
            _modelOpen = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    protected override bool OnBackButtonPressed()
	{
		try
		{
			// Returning true stops the platform's default back handling; navigation goes through
			// IMobileNavigation instead.
			ServiceProvider.GetService<IMobileNavigation>().GoBack();
			return true;
		}
		catch(Exception ex)
		{
			return true;
		}
	}

	public async void Receive(LoginChangedMessage message)
	{
		try
		{
			// Only a logout (false) triggers navigation; a login message is ignored.
			if(message.Value == false)
			{
                await ServiceProvider.GetService<IMobileNavigation>().GoToMenuOrHome();
            }
		}
		catch (Exception ex)
		{

		}
	}

	private void RadioButton_CheckedChanged(object sender, CheckedChangedEventArgs e)
	{
		if (_vm?.DeliveryAddress is null) return;
		// Checked stores 1 and unchecked stores 2, the reverse of the handler below, so both agree
		// when one button turns off as the other turns on.
		_vm.DeliveryAddress.niDeliverableAction = e.Value == true ? (short)1 : (short)2;
	}

	private void RadioButton_CheckedChanged_1(object sender, CheckedChangedEventArgs e)
	{
        if (_vm?.DeliveryAddress is null) return;
        _vm.DeliveryAddress.niDeliverableAction = e.Value == true ? (short)2 : (short)1;
    }
}
