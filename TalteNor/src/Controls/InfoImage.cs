/*
 * An FFImageLoading CachedImage that keeps images cached for one day and requests at least 1 by 1
 * size.
 */
using FFImageLoading.Maui;

namespace TalteNor.Controls;

public class InfoImage : CachedImage
{
    public InfoImage() : base()
    {


        try
        {
            this.MinimumWidthRequest = 1;
            this.MinimumHeightRequest = 1;
            this.CacheDuration = new TimeSpan(1, 0, 0, 0);
        }
        catch
        {
        }
    }






}
