/*
 * Converts a LegacyNamedFont name into a font size that depends on whether the device runs iOS.
 * Every other platform gets the second value of each pair, so Title is 28 on iOS and 24 elsewhere.
 * Small, Medium, Large and Caption give the same size on every platform. A name with no matching
 * case falls through the switch and returns 0.
 */
using Microsoft.Maui.Devices;
using static TalteNor.Helpers.Enums;

namespace TalteNor.Helpers
{
    public static class FontHelper
    {    

        public static double GetLegacyNamedFont(LegacyNamedFont fontname)
        {
            var deviceType = DeviceInfo.Current.Platform;
            double results = 0;

            switch(fontname)
            {
                case LegacyNamedFont.Default:
                    results = deviceType == DevicePlatform.iOS ? 17 : 14;
                    break;
                case LegacyNamedFont.Micro:
                    results = deviceType == DevicePlatform.iOS ? 12 : 10;
                    break;
                case LegacyNamedFont.Small:
                    results = deviceType == DevicePlatform.iOS ? 14 : 14;
                    break;
                case LegacyNamedFont.Medium:
                    results = deviceType == DevicePlatform.iOS ? 17 : 17;
                    break;
                case LegacyNamedFont.Large:
                    results = deviceType == DevicePlatform.iOS ? 22 : 22;
                    break;
                case LegacyNamedFont.Body:
                    results = deviceType == DevicePlatform.iOS ? 17 : 16;
                    break;
                case LegacyNamedFont.Header:
                    results = deviceType == DevicePlatform.iOS ? 17 : 14;
                    break;
                case LegacyNamedFont.Title:
                    results = deviceType == DevicePlatform.iOS ? 28 : 24;
                    break;
                case LegacyNamedFont.Subtitle:
                    results = deviceType == DevicePlatform.iOS ? 22 : 16;
                    break;
                case LegacyNamedFont.Caption:
                    results = deviceType == DevicePlatform.iOS ? 12 : 12;
                    break;
            }

            return results;
        }



    }
}
