/*
 * Reads and deletes a crash log named Fatal.log in the app's personal folder. Both methods build
 * the same path, so a report loaded by LoadCrashReport can be removed afterwards with
 * DeleteCrashReport. Neither method lets an exception escape.
 */
using System;
using Android.Content;
using Xamarin.Forms;
using TalteNor.Interfaces;
using TalteNor;
using TalteNor.Droid;
using Android.Gms.Tasks;
using Java.Net;
using Java.IO;
using Java.Text;
using Android.Database;
using System.IO;
using Environment = System.Environment;

namespace TalteNor.Droid
{
    public class AndroidLogging : ILogging
    {
        private const string errorFilename = "Fatal.log";

        private readonly string libraryPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);


        public void DeleteCrashReport()
        {
            try
            {
                var filePath = System.IO.Path.Combine(libraryPath, errorFilename);
                // Deleting is skipped when no report exists, so calling it twice is harmless.
                if (System.IO.File.Exists(filePath))
                    System.IO.File.Delete(filePath);
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug("Failed to delete crash log: " + ex.Message, true);
            }
        }

        public string LoadCrashReport()
        {
            try
            {
                var filePath = System.IO.Path.Combine(libraryPath, errorFilename);
                // An empty string is returned when there is no file; a read failure instead
                // returns text beginning with the failure prefix below.
                if (!System.IO.File.Exists(filePath))
                    return "";

                var text = System.IO.File.ReadAllText(filePath);
                return text;
            }
            catch (Exception ex)
            {
                return "Failed to load crash report: " + ex.Message;
            }
        }
    }
    public class Downloader
    {

    }
}
