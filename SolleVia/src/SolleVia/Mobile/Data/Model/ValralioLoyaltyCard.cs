/*
 * Holds loyalty card data and raises PropertyChanged for its four properties itself. Each setter
 * writes its backing field and notifies only when the value differs. The int is compared by value,
 * and the strings ordinally, with null equal to null. Notification goes through OnPropertyChanged
 * with a cached event-args object for each property.
 */
namespace SolleVia.Mobile.Data.Model
{
  using System;
  using System.ComponentModel;
  using SolleVia.Mobile.Data.Model.Client;

  public class ValralioLoyaltyCard : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    private int id;
    public int Id
    {
      get => id;
      set
      {
        if (id != value)
        {
          id = value;
          OnPropertyChanged(PropertyChangedEventArgsCache.Id);
        }
      }
    }

    private string description;
    public string Description
    {
      get => description;
      set { if (!string.Equals(description, value)) { description = value; OnPropertyChanged(PropertyChangedEventArgsCache.Description); } }
    }

    private string imageUrl;
    public string ImageUrl
    {
      get => imageUrl;
      set
      {
        if (!string.Equals(imageUrl, value)) { imageUrl = value; OnPropertyChanged(PropertyChangedEventArgsCache.ImageUrl); }
      }
    }

    private string extendedData;
    public string ExtendedData
    {
      get => extendedData;
      set
      {
        if (!string.Equals(extendedData, value))
        {
          extendedData = value;
          OnPropertyChanged(PropertyChangedEventArgsCache.ExtendedData);
        }
      }
    }

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      // The null-conditional call skips raising when no handler is subscribed, and every handler
      // receives the same args object.
      PropertyChanged?.Invoke(this, eventArgs);
    }
  }
}
