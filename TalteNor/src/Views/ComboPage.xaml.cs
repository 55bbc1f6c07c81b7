using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Views;

/// <summary>
/// A package (menu item type 50 with lPackage) set up by ComboViewModel.SetupViewModel: what is
/// chosen in each of its groups, its quantity; CHANGE opens a group (EditCmd) and AddCmd puts the
/// package on the order.
/// </summary>
public partial class ComboPage : MyBasePage, IDisposable
{
    private ComboViewModel _vm;

    public ComboPage()
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = true;
        NowToolbar.ShowMenuOption = true;
        NowToolbar.ShowOrderOption = true;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<ComboViewModel>();
        BindingContext = _vm;
    }

    /// <summary>
    /// The group buttons sit in a template, so EditCmd is checked when tapped rather than bound.
    /// </summary>
    private async void ChangeGroup_OnClicked(object sender, EventArgs e)
    {
        try
        {
            var group = ((sender as BindableObject)?.BindingContext as SelectedPackageInfo)?.Group;
            if (_vm != null && group != null && _vm.EditCmd.CanExecute(group))
            {
                await _vm.EditCmd.ExecuteAsync(group);
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    protected override bool OnBackButtonPressed()
    {
        ServiceProvider.GetService<IMobileNavigation>().GoBack();
        return true;
    }

    public void Dispose()
    {
        try
        {
            _vm = null;
            BindingContext = null;
            NowToolbar.Dispose();
            Content = null;
        }
        catch (Exception)
        {
        }
    }
}
