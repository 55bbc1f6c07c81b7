/*
 * An FFImageLoading CachedImage whose cache duration is one day; unlike InfoImage, it sets no
 * minimum size.
 */
using FFImageLoading.Maui;
using System;
using static System.Net.Mime.MediaTypeNames;

namespace TalteNor.Controls
{
    public class LocalInfoImage : CachedImage
    {

        public LocalInfoImage()
            : base()
        {
            try
            {
                this.CacheDuration = new TimeSpan(1, 0, 0, 0);
            }
            catch
            {
            }
        }






    }
}
