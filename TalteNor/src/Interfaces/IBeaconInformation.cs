using System;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Interfaces
{
    /// <summary>
    /// Beacon ranging on the device: the site last entered and the locator id an order carries.
    /// </summary>
    public interface IBeaconInformation
    {
        bool IsServiceReady { get; set; }

        BeaconArgs CurrentBeacon { get; set; }

        string LocatorId { get; set; }

        event EventHandler OnBeaconsReady;

        event EventHandler<BeaconError> OnError;

        event EventHandler<BeaconArgs> OnSiteEntered;

        event EventHandler<BeaconArgs> OnSiteExited;

        void StartListening();

        void StopListening();
    }
}
