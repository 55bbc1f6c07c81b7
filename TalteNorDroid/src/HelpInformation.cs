/*
 * Supplies text for a help screen: the installed version name, version details and a merchant code
 * taken from an IPlexure registration, and the device's Android ID. The first two return an empty
 * string on any failure.
 */
using System;
using System.Text;
using Android.Content;
using Android.Content.PM;
using Android.Provider;
using GalaSoft.MvvmLight.Ioc;
using TalteNor.Interfaces;

namespace TalteNor.Droid
{
    public class HelpInformation : IHelpInfo
    {
        private readonly Context _context;

        public HelpInformation(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Reads this package's own info; for example, a version name of 2.1 gives "VERSION 2.1".
        /// </summary>
        public string GetVersionInformation()
        {
            try
            {
                var vname = _context.PackageManager.GetPackageInfo(_context.PackageName, 0).VersionName;
               
                return $"VERSION {vname}";
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        public string GetValralioInfo()
        {
            try
            {

                var merchantCode = 0;
                string versionInformation = "";

                // Checked first, so without an IPlexure registration the result is " : 0" instead
                // of a container failure.
                if (SimpleIoc.Default.IsRegistered<IPlexure>())
                {
                    merchantCode = SimpleIoc.Default.GetInstance<IPlexure>().MerchantCode;
                    versionInformation = SimpleIoc.Default.GetInstance<IPlexure>().VersionInformation;
                }

                return $"{versionInformation} : {merchantCode}";
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Unlike the other members, this has no try/catch, so a failure reaches the caller.
        /// </summary>
        public string GetDeviceId()
        {
            string id = Settings.Secure.GetString(_context.ContentResolver, Settings.Secure.AndroidId);
            return id;
        }
    }
}
