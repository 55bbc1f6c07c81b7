using System;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using TalteNor.Logging;
using TalteNor.Models;
using TalteNor.Mobile;
using TalteNor.Tracking;
using FFImageLoading.Transformations;
using ZXing.Common;

namespace TalteNor.Views
{
    // ReSharper disable once RedundantExtendsListEntry
    public partial class LoyaltyPage : MyBasePage, IDisposable
    {
    }
}
