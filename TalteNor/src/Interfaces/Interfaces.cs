/*
 * Defines event-argument and data types: a payment subclass, a beacon sighting with the time it
 * was found, exception wrappers for beacon and FlyBuy errors, and a FlyBuy event that carries an
 * integer Type.
 */
using System;
using System.Net.Http;
using SolleVia.Mobile.Data.Model;
using TalteNor.Services;
using Microsoft.Maui.Controls;

namespace TalteNor.Interfaces
{
    public class ApplePayEventArgs : PayEventArgs
    {
    }

    public class BeaconInformation
    {
        public BeaconArgs LastBeacon { get; set; }
        public DateTime DateTimeFound { get; set; }
    }

    public class BeaconError : EventArgs
    {
        public Exception Error { get; set; }
    }

    public class FlyBuyErrorArgs : EventArgs
    {
        public Exception Error { get; set; }
    }

    public class FlyBuyArgs : EventArgs
    {
        public int Type { get; set; }
    }
}
