/*
 * Two CachedImage subclasses that behave the same way, each asking the cache to keep loaded images
 * for one day.
 */
using FFImageLoading.Forms;
using System;

namespace TalteNor
{
    public class LocalInfoImage : CachedImage
    {
        public LocalInfoImage()
        {
            try
            {
                // TimeSpan(1, 0, 0, 0) is one day, zero hours, zero minutes and zero seconds.
                CacheDuration = (TimeSpan?)new TimeSpan(1, 0, 0, 0);
            }
            catch
            {
                // swollow, not suitable for all images
            }
        }
    }

    public class InfoImage : CachedImage
    {
        public InfoImage()
        {
            try
            {
                CacheDuration = (TimeSpan?)new TimeSpan(1, 0, 0, 0);
            }
            catch
            {
                // swollow, not suitable for all images
            }
        }
    }
}
