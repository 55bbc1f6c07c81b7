/*
 * Holds advert data whose five properties notify listeners only on real changes. Each setter
 * compares the incoming value with its backing field. Only when they differ does it store the
 * value and pass OnPropertyChanged a cached event-args object for that property.
 */
namespace SolleVia.Mobile.Data.Model
{
  using System;
  using System.ComponentModel;
  using SolleVia.Mobile.Data.Model.Client;


  /// <summary>
  /// DTO, with changes tracking.
  /// </summary>
  public class ValralioAdvert : ValralioBaseItem, INotifyPropertyChanged
  {
    private string advertUrl;
    public string AdvertUrl
    {
      get => advertUrl;
      set
      {
        // The static string.Equals compares ordinally and treats two nulls as equal, so assigning
        // null over null raises nothing, while a change in letter case alone does raise.
        if (!string.Equals(advertUrl, value)) { advertUrl = value; OnPropertyChanged(PropertyChangedEventArgsCache.AdvertUrl); }
      }
    }

    private bool isBanner;
    public bool IsBanner
    {
      get => isBanner;
      set
      {
        // Returning early stops a repeated assignment of the same flag from notifying listeners.
        if (isBanner == value) return;
        isBanner = value; OnPropertyChanged(PropertyChangedEventArgsCache.IsBanner);
      }
    }

    private string contentTag;
    public string ContentTag
    {
      get => contentTag;
      set
      {
        if (!string.Equals(contentTag, value)) { contentTag = value; OnPropertyChanged(PropertyChangedEventArgsCache.ContentTag); }
      }
    }

    private string channel;
    public string Channel
    {
      get => channel;
      set
      {
        if (!string.Equals(channel, value)) { channel = value; OnPropertyChanged(PropertyChangedEventArgsCache.Channel); }
      }
    }

    private string placement;
    public string Placement
    {
      get => placement;
      set
      {
        if (!string.Equals(placement, value)) { placement = value; OnPropertyChanged(PropertyChangedEventArgsCache.Placement); }
      }
    }
  }
}
