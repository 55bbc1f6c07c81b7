namespace SolleVia.Mobile.Data.Model
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;

  /// <summary>
  /// What loyalty offers and adverts share. Times of day are minutes after midnight;
  /// DaysOfTheWeek holds 0 (Sunday) to 6; Weight orders items on screen, highest first.
  /// PropertyChanged.Fody raises PropertyChanged from the setters through OnPropertyChanged.
  /// </summary>
  public class ValralioBaseItem : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    public ValralioBaseItem()
    {
      this.DaysOfTheWeek = new List<int>();
      this.Tags = new List<string>();
    }

    public int Id { get; set; }
    public int CampaignId { get; set; }
    public string Title { get; set; }
    public string Heading { get; set; }
    public string SubHeading { get; set; }
    public string Subject { get; set; }
    public string Description { get; set; }
    public string Details { get; set; }
    public string ImageUrl { get; set; }
    public string Color { get; set; }
    public string ExtendedData { get; set; }
    public int Weight { get; set; }
    public bool IsActive { get; set; }
    public bool IsReward { get; set; }
    public bool IsShowAndGo { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public int? DailyStartTime { get; set; }
    public int? DailyEndTime { get; set; }
    public List<int> DaysOfTheWeek { get; set; }

    /// <summary>
    /// Where the item is shown: ValralioTags.InAppOffers or ValralioTags.InStoreOffers.
    /// </summary>
    public List<string> Tags { get; set; }

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      PropertyChanged?.Invoke(this, eventArgs);
    }
  }
}
