using System;

namespace TalteNor.Interfaces
{
    /// <summary>
    /// Downloads a PDF and opens it in the platform's viewer.
    /// </summary>
    public interface IPdfViewer
    {
        void OpenPdfViaUrl(Uri uri, string fileName);
    }
}
