using SolleVia.Mobile.Data.Model.Client;
using System;
using TalteNor.Helpers;
using TalteNor.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalteNor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoyaltyPage : MyBasePage, IDisposable
    {
    }
}
