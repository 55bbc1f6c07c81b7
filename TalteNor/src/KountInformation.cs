/*
 * A serializable record of payment-check state that is kept in Settings.KountInfo. Save stores the
 * whole object, Load copies the stored fields back into this instance, and Reset restores the
 * defaults and saves them. Failures are logged through DorverenDebug and never thrown.
 */
using System;

namespace TalteNor
{
    [Serializable]
    public class KountInformation
    {
        public bool AllowPay { get; set; } = true;
        public bool KountChecked { get; set; } = false;
        public int LastOrderNoChecked { get; set; } = 0;
        public string DeviceData { get; set; } = "";
        public bool IsDeliveryFailed { get; set; } = false;

        public void Reset()
        {
            AllowPay = true;
            KountChecked = false;
            IsDeliveryFailed = false;
            LastOrderNoChecked = 0;
            DeviceData = "";

            // Reset saves straight away, so the cleared state replaces whatever was stored.
            Save();
        }

        public void Save()
        {
            try
            {
                Settings.KountInfo = this;
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug("Kount Save Error:  " + ex.FullMessage(), true);
            }
        }

        public void Load()
        {
            try
            {
                var info = Settings.KountInfo;
                // When nothing is stored, the current values stay unchanged.
                if (info != null)
                {
                    AllowPay = info.AllowPay;
                    KountChecked = info.KountChecked;
                    LastOrderNoChecked = info.LastOrderNoChecked;
                    DeviceData = info.DeviceData;
                    IsDeliveryFailed = info.IsDeliveryFailed;
                }
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug("Kount Load Error:  " + ex.FullMessage(), true);
            }
        }
    }
}
