/*
 * Downloads a PDF from a URL into the app's external files folder and opens it in a viewer the
 * user picks. Storage read and write permissions are checked, and requested when missing, before
 * anything is downloaded. The method is async void, so callers cannot await it, and any failure is
 * shown through the IDialog service resolved from SimpleIoc.
 */
using System;
using System.IO;
using Org.Json;
using Android.Net;
using Android.Content;
using Android.Graphics;
using System.Net;
using Xamarin.Forms;
using Xamarin.Essentials;
using Android.Content.PM;
using Android.App;
using AndroidX.Core.Content;
using ZXing.QrCode.Internal;
using GalaSoft.MvvmLight.Ioc;
using TalteNor.ViewModel.Interfaces;
using TalteNor.Interfaces;
using TalteNor.ViewModel;

// The PreserveAttribute ensures that the linker does not remove the related method.
[assembly: Android.Runtime.Preserve(AllMembers = true)]
namespace TalteNor.Droid
{
    [Android.Runtime.Preserve]
    public class AndroidPdfViewer : IPdfViewer
    {
        private readonly Context _context;

        public AndroidPdfViewer(Context context)
        {
            _context = context;
        }

        public async void OpenPdfViaUrl(System.Uri uri, string fileName)
        {
            try
            {
                var statusRead = await Permissions.CheckStatusAsync<Permissions.StorageRead>();
                var statusWrite = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
                // Both permissions are requested if either is not granted, and the method returns
                // silently unless both end up granted.
                if (statusRead != PermissionStatus.Granted || statusWrite != PermissionStatus.Granted)
                {
                    var resultRead = await Permissions.RequestAsync<Permissions.StorageRead>();
                    var resultWrite = await Permissions.RequestAsync<Permissions.StorageWrite>();
                    if (resultRead != PermissionStatus.Granted || resultWrite != PermissionStatus.Granted)
                    {
                        // User has denied permission
                        return;
                    }
                }

                // The file name is used as given, so two downloads with the same name share one
                // path.
                var path = System.IO.Path.Combine(_context.GetExternalFilesDir(null).AbsolutePath, fileName);

                WebClient webClient = new WebClient();
                await webClient.DownloadFileTaskAsync(uri, path);

                // This check keeps the viewer from being launched for a file that was not written.
                if (File.Exists(path))
                {
                    // The launcher shares the file through a content URI and shows a chooser.
                    await Launcher.OpenAsync(new OpenFileRequest("Choose an Application:", new ReadOnlyFile(path, "application/pdf")));
                }

            }
            catch (Exception ex)
            {
                await SimpleIoc.Default.GetInstance<IDialog>().ShowDialog("PDF Error", ex, false);
            }
        }
    }
}
