/*
 * Returns the main display's reported height and width as a ScreenSize, each cast to int, which
 * drops any fractional part.
 */
using TalteNor.ViewModel;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using Microsoft.Maui.Devices;

namespace TalteNor.Helpers;

public static class AppFunctions
{


    public static ScreenSize GetScreenSize()
    {
        var infoDetails = DeviceDisplay.MainDisplayInfo;

        return new ScreenSize
        {
            Height = (int)infoDetails.Height,
            Width = (int)infoDetails.Width
        };
    }

}
