/*
 * Android IHelpInfo that reports the app version, a device identifier and a service-based info
 * string, and keeps a plain-text log file in the documents folder. Each method that can fail
 * catches its own exceptions and returns a fallback (the error message, false or an error string)
 * instead of throwing. Log appends are serialized through a lock on a shared object.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.Services.TalteNor.Services;
using System;
using System.IO;
using System.Text;
using ApplicationContext = Android.App.Application;

namespace TalteNor.Droid.Services;

public class HelpService : IHelpInfo
{
    public string APNSToken { get; set; }
    /// <summary>
    /// Stays empty if the path lookup in the constructor throws; File.Exists then returns false,
    /// and writes fail into WriteToLogFile's catch.
    /// </summary>
    string _logFile = String.Empty;
    /// <summary>
    /// Shared fallback returned by the version, info and device-id methods on failure.
    /// </summary>
    string errorMessage = "Failed to obtain version information";
    /// <summary>
    /// Only WriteToLogFile takes this lock, so concurrent appends don't interleave.
    /// </summary>
    object lck = new object();

    public HelpService()
    {
        try
        {
            _logFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "BrasaTix.log");
        }
        catch (Exception)
        {
        }
    }

    public string GetVersionInformation()
    {
        try
        {
            var context = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
            // Without a current activity there is no PackageManager to ask.
            if (context == null) return errorMessage;
            
            // Flags 0 request only the basic package info, which includes VersionName.
            PackageInfo pInfo = context.PackageManager.GetPackageInfo(context.PackageName, (PackageInfoFlags)0);
            string version = pInfo.VersionName;

            return string.Format($"VERSION {version}");
        }

        catch
        {
            return errorMessage;
        }
    }

    public string GetValralioInfo()
    {
        try
        {
            // Result reads " : 0" when the Cheetah service is not registered and "Cheetah V2.0 :
            // 1" when it is.
            int currentplex = 0;
            var plexinfo = "";
            if (ServiceProvider.IsServiceRegistered<CheetahService>())
            {
                currentplex = 1;
                plexinfo = "Cheetah V2.0";            
            }
            
            var detailinfo = $"{plexinfo} : {currentplex}";

            return detailinfo;
        }
        catch (Exception)
        {
            return errorMessage;
        }
    }

    public string GetDeviceId()
    {
        try
        {
            var context = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
            if (context == null) return errorMessage;
            string deviceId = Android.Provider.Settings.Secure.GetString(context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
            // When ANDROID_ID is null or empty, a 32-hex-character GUID is made instead, a new one
            // on each such call.
            if (string.IsNullOrEmpty(deviceId)) deviceId = Guid.NewGuid().ToString().Replace("-", "");
            // The setting is written only when it differs, so an unchanged id causes no write.
            if (Settings.ApplicationDeviceId != deviceId)
            {
                Settings.ApplicationDeviceId = deviceId;
            }
            return deviceId;
        }
        catch
        {
            return errorMessage;
        }
    }

    public void WriteToLogFile(string message)
    {
        try
        {
            lock (lck)
            {
                // Append creates the file if absent and starts at its end, so each message follows
                // earlier ones.
                using (FileStream fsSource = new FileStream(_logFile,
                             FileMode.Append))
                {
                    // One line per entry: local timestamp, " : ", the message, then a newline.
                    var logMessage = $"{DateTime.Now} : {message}{Environment.NewLine}";
                    byte[] encodedText = Encoding.UTF8.GetBytes(logMessage);
                    fsSource.Write(encodedText, 0, encodedText.Length);
                }
            }

        }
        catch (Exception ex)
        {
            // Failures only reach debug output; the message is not logged.
            DorverenHelper.DorverenDebug(ex);
        }
        
    }
    public bool DeleteLogFile()
    {
        try
        {
            if (File.Exists(_logFile))
            {
                var fileInfo = new FileInfo(_logFile);
                // The log is removed only once it exceeds 5,242,880 bytes (5 MiB); smaller or
                // missing files are kept and true is still returned.
                if (fileInfo.Length > 5242880)
                {
                    File.Delete(_logFile); // Delete the file
                }
            }

            return true;

        }
        catch
        {
            return false;
        }
    }

    public bool LogFileExists()
    {
        try
        {
            if (File.Exists(_logFile))
            {
                return true;
            }
            return false;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Returns the whole log, an empty string when there is no file, or a prefixed error
    /// description if reading fails.
    /// </summary>
    public string ErrorLogText()
    {
        try
        {
            if (File.Exists(_logFile))
            {
                return File.ReadAllText(_logFile);
            }
            return "";
        }

        catch (Exception ex)
        {
            return "Error Reading Application Error Log: " + ex.FullMessage();
        }
    }

    /// <summary>
    /// Fixed at 100 on Android; no scaling is computed.
    /// </summary>
    public int GetScalePercent()
    {
        return 100;
    }
}
