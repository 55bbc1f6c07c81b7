using AlohaKit.Animations;
using ApexPaymentKeyIn;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Maui.Views;
using Essentials;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using TalteNor.Components;
using TalteNor.Resources;
using TalteNor.Services;
using TalteNor.Utils;
using TalteNor.ViewModels;
using SolleVia.Mobile.Data.Model.Client;
using System.Timers;
using Timer = System.Timers.Timer;

namespace TalteNor.Views;

public partial class CheckoutPage : MyBasePage, IDisposable
{
	private readonly CheckoutViewModel _viewModel;

    public CheckoutPage()
    {
        // Must run first, since the BindingContext read below is only set by it.
        InitializeComponent();
		// The cast requires the XAML to set a CheckoutViewModel as BindingContext inside
		// InitializeComponent; any other type throws InvalidCastException, and none leaves the
		// field null.
		_viewModel = (CheckoutViewModel)BindingContext;
    }

	private sealed partial class CheckoutState
	{
		public CheckoutState()
		{
		}
	}
}
