/*
 * Maps an action code to a spoken hint for screen readers, using a double-tap wording on Android
 * and a single-tap wording on every other platform. The enum overload casts to int and hands off
 * to the int overload, so both share one table of cases.
 */
namespace TalteNor
{
    public class AccessibilityFunctions
    {
        public static string GetAccessibilityHelp(AccessibilityType code)
        {
            return GetAccessibilityHelp((int) code);
        }

        /// <summary>
        /// Codes 1 to 8 each have a hint. Any other code, including 0 or a negative value, yields
        /// an empty string rather than throwing, so callers can bind the result without a null
        /// check.
        /// </summary>
        public static string GetAccessibilityHelp(int code)
        {
            switch (code)
            {
                //Activate
                case 1:
                    {
                        // Example: code 1 on Android gives "Double Tap To Activate", and on iOS it
                        // gives "Tap To Activate".
                        return DeviceInfo.Platform == DevicePlatform.Android ? "Double Tap To Activate" : "Tap To Activate";
                    }
                //Change
                case 2:
                    {
                        return DeviceInfo.Platform == DevicePlatform.Android ? "Double Tap To Change" : "Tap To Change";
                    }
                //Email
                case 3:
                    {
                        return DeviceInfo.Platform == DevicePlatform.Android ? "Double Tap To Send Email" : "Tap To Send Email";
                    }
                //Phone
                case 4:
                    {
                        return DeviceInfo.Platform == DevicePlatform.Android ? "Double Tap To Phone Support" : "Tap To Phone Support";
                    }
                //Select another store
                case 5:
                    {
                        return DeviceInfo.Platform == DevicePlatform.Android ? "Double Tap To Select Another Store" : "Tap To Select Another Store";
                    }
                //reorder
                case 6:
                    {
                        return DeviceInfo.Platform == DevicePlatform.Android ? "Double Tap To Reorder" : "Tap To Reorder";
                    }
                // Expand
                case 7:
                    {
                        return DeviceInfo.Platform == DevicePlatform.Android ? "Double Tap To Expand" : "Tap To Expand";
                    }
                // Reduce
                case 8:
                    {
                        return DeviceInfo.Platform == DevicePlatform.Android ? "Double Tap To Reduce" : "Tap To Reduce";
                    }

                default:
                    {
                        return "";
                    }
            }
        }
    }
}
