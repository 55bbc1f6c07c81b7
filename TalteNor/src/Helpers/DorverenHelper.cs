/*
 * Holds payment-check flags and device data for the current session in KountInformation, and sends
 * debug messages. Save persists the object by assigning it to Settings.KountInfo, Load copies a
 * stored instance's values back field by field, and Reset restores the defaults and then saves.
 * Failures in Save and Load are logged through DorverenDebug, not thrown. DorverenDebug publishes
 * text as a DebugMessage on the default WeakReferenceMessenger and writes to the console only when
 * that send throws.
 */
using System;
using System.Diagnostics;
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.ViewModel;

namespace TalteNor.Helpers
{
    [Serializable()]
    public class KountInformation
    {
        public bool AllowPay { get; set; } = true;
        public bool KountChecked { get; set; } = false;
        public int LastOrderNoChecked { get; set; }
        public string DeviceData { get; set; }
        public bool IsDeliveryFailed { get; set; } = false;

        public void Reset()
        {
            AllowPay = true;
            KountChecked = false;
            IsDeliveryFailed = false;
            LastOrderNoChecked = 0;
            DeviceData = "";
            Save();
        }

        public void Save()
        {
            try
            {
                Settings.KountInfo = this;
            }
            catch(Exception ex)
            {
                DorverenHelper.DorverenDebug("Kount Save Error:  " + ex.FullMessage());
            }
        }

        public void Load()
        {
            try
            {
                var results = Settings.KountInfo;
                // A null stored value leaves every current field as it is.
                if(results != null)
                {
                    AllowPay = results.AllowPay;
                    KountChecked = results.KountChecked;
                    LastOrderNoChecked = results.LastOrderNoChecked;
                    DeviceData = results.DeviceData;
                    IsDeliveryFailed = results.IsDeliveryFailed;
                }
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug("Kount Load Error:  " + ex.FullMessage());
            }
        }

    }

    public static class DorverenHelper
    {

        /// <summary>
        /// A null exception is ignored; otherwise the message and stack trace are joined by a
        /// newline and logged.
        /// </summary>
        public static void DorverenDebug(Exception ex, bool includeTime = true)
        {
            if(ex != null) DorverenDebug(ex.Message + System.Environment.NewLine + ex.StackTrace, includeTime);
        }

        public static void DorverenDebug(string message, bool includeTime = true)
        {
            try
            {
                // The "hh" pattern gives a 12-hour clock with no AM/PM marker.
                if (includeTime) message = message + " @ " + DateTime.Now.ToString("dd/MMM/yyyy hh:mm:ss");
                WeakReferenceMessenger.Default.Send(new DebugMessage(message));
            } catch
            {
                Console.WriteLine(message);
            }
        }
    }
}
