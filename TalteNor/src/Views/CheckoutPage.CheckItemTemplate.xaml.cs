/*
 * Builds the per-item template for the checkout list: a CheckItemControl bound to its item, with
 * options hidden and unavailable-in-red turned on.
 */
using Mopups.Services;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls;
using TalteNor.Controls;
using FFImageLoading;
using Microsoft.Extensions.DependencyInjection;
using Mopups.Interfaces;
using TalteNor;
using SolleVia.Mobile.Data.Model.Client;
using Newtonsoft.Json.Linq;

namespace TalteNor.Views
{
    public partial class CheckoutPage
    {
        private static DataTemplate CreateCheckItemTemplate()
        {
            // The factory runs once for each rendered item, so items never share a control
            // instance.
            return new DataTemplate(() =>
            {
                var itemControl = new CheckItemControl();
                // The "." path binds the control to its whole binding context, the item itself.
                itemControl.SetBinding(CheckItemControl.ItemProperty, new Binding("."));
                itemControl.SetValue(CheckItemControl.ShowOptionsProperty, false);
                itemControl.SetValue(CheckItemControl.ShowUnavailableInRedProperty, true);
                return itemControl;
            });
        }
    }
}
