/*
 * Downloads a PDF into the app's external files folder and opens it through the system launcher.
 * If either storage permission is missing, it asks for read and write permission first.
 */
using Android.Content;
using Android.Net;

using TalteNor.Helpers;
using TalteNor.Interfaces;

using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;

using Java.IO;

using Android.Content.PM;

using File = System.IO.File;

using TalteNor.ViewModel.Interfaces;

namespace TalteNor.Droid;

public class PdfViewerService: IPdfViewer
{
	/// <summary>
	/// Declared async void, so callers cannot await it; every exception is caught and shown through
	/// the dialog service instead.
	/// </summary>
	public async void OpenPdfViaUrl(System.Uri uri, string fileName)
	{
		try
		{
			var _context = Platform.CurrentActivity;

			var statusRead = await Permissions.CheckStatusAsync<Permissions.StorageRead>();
			var statusWrite = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();

			if (statusRead != PermissionStatus.Granted || statusWrite != PermissionStatus.Granted)
			{
				var resultRead = await Permissions.RequestAsync<Permissions.StorageRead>();
				var resultWrite = await Permissions.RequestAsync<Permissions.StorageWrite>();

				// If either permission is still refused, the method returns without downloading or
				// showing anything.
				if (resultRead != PermissionStatus.Granted || resultWrite != PermissionStatus.Granted)
					return;
			}
			var file = Path.Combine(_context.GetExternalFilesDir(null).AbsolutePath, fileName);

			using (var client = new HttpClient())
			{
				await HttpClientUtils.DownloadFileTaskAsync(client, uri, file);
				
            }


			// Opens the file only when the download produced it.
			if (File.Exists(file))
			{
				// The launcher shares the file through a content URI and shows a chooser.
				await Launcher.Default.OpenAsync(new OpenFileRequest("Choose an Application:", new ReadOnlyFile(file, "application/pdf")));
			}
		}
		catch (Exception e)
		{
            await ServiceProvider.GetService<IDialog>().ShowDialog("PDF Error", e, false);

        }
        
	}
}
