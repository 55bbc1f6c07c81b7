/*
 * Holds one PropertyChangedEventArgs per property name as static readonly fields, built once when
 * the class is first used and then handed out to every caller. Each field's PropertyName comes
 * from nameof applied to the field's own name, so the text raised is exactly that name, case
 * included. The class has nothing beyond these fields, so a property not listed here has no cached
 * instance.
 */
namespace SolleVia.Mobile.Data.Model.Client
{
  using System.ComponentModel;

  /// <summary>
  /// One shared event-args instance per property name, so the models' setters raise
  /// PropertyChanged without allocating.
  /// </summary>
  public static class PropertyChangedEventArgsCache
  {
    /// <summary>
    /// nameof(ActivityTimer) yields "ActivityTimer" whether it binds to this field or to the
    /// ActivityTimer model type, so that name clash does not change the text.
    /// </summary>
    public static readonly PropertyChangedEventArgs ActivityTimer = new PropertyChangedEventArgs(nameof(ActivityTimer));
    public static readonly PropertyChangedEventArgs AdvertUrl = new PropertyChangedEventArgs(nameof(AdvertUrl));
    public static readonly PropertyChangedEventArgs Channel = new PropertyChangedEventArgs(nameof(Channel));
    public static readonly PropertyChangedEventArgs ContentTag = new PropertyChangedEventArgs(nameof(ContentTag));
    /// <summary>
    /// Entries are kept in alphabetical order ignoring case, which is why dClosedDate sorts between
    /// ContentTag and Description.
    /// </summary>
    public static readonly PropertyChangedEventArgs dClosedDate = new PropertyChangedEventArgs(nameof(dClosedDate));
    public static readonly PropertyChangedEventArgs dCreatedDate = new PropertyChangedEventArgs(nameof(dCreatedDate));
    public static readonly PropertyChangedEventArgs Description = new PropertyChangedEventArgs(nameof(Description));
    /// <summary>
    /// PropertyName is read-only on the event args and the field is readonly, so one instance can
    /// be raised by many objects without any of them changing the name the others see.
    /// </summary>
    public static readonly PropertyChangedEventArgs dTradingDate = new PropertyChangedEventArgs(nameof(dTradingDate));
    public static readonly PropertyChangedEventArgs ExtendedData = new PropertyChangedEventArgs(nameof(ExtendedData));
    public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs(nameof(Id));
    public static readonly PropertyChangedEventArgs ImageUrl = new PropertyChangedEventArgs(nameof(ImageUrl));
    public static readonly PropertyChangedEventArgs IsBanner = new PropertyChangedEventArgs(nameof(IsBanner));
    /// <summary>
    /// lTrainingFlag keeps its lowercase first letter in the raised name, because nameof copies the
    /// identifier unchanged.
    /// </summary>
    public static readonly PropertyChangedEventArgs lTrainingFlag = new PropertyChangedEventArgs(nameof(lTrainingFlag));
    public static readonly PropertyChangedEventArgs ncAdjustTaxValue = new PropertyChangedEventArgs(nameof(ncAdjustTaxValue));
    public static readonly PropertyChangedEventArgs ncAdjustValue = new PropertyChangedEventArgs(nameof(ncAdjustValue));
    public static readonly PropertyChangedEventArgs ncTaxTotal = new PropertyChangedEventArgs(nameof(ncTaxTotal));
    public static readonly PropertyChangedEventArgs ndPreciseAdjustTaxValue = new PropertyChangedEventArgs(nameof(ndPreciseAdjustTaxValue));
    public static readonly PropertyChangedEventArgs ndPreciseAdjustValue = new PropertyChangedEventArgs(nameof(ndPreciseAdjustValue));
    public static readonly PropertyChangedEventArgs nlActivityTimerCode = new PropertyChangedEventArgs(nameof(nlActivityTimerCode));
    public static readonly PropertyChangedEventArgs nlActivityTimerTicketCode = new PropertyChangedEventArgs(nameof(nlActivityTimerTicketCode));
    public static readonly PropertyChangedEventArgs nlAdjTrackingCode = new PropertyChangedEventArgs(nameof(nlAdjTrackingCode));
    public static readonly PropertyChangedEventArgs nlEmployeeCode = new PropertyChangedEventArgs(nameof(nlEmployeeCode));
    public static readonly PropertyChangedEventArgs nlOrderItemNumber = new PropertyChangedEventArgs(nameof(nlOrderItemNumber));
    /// <summary>
    /// Renaming a field renames the raised text too: this one must stay "nlOrderNumber", matching
    /// the property of that name on ClosedOrder and OpenOrderItem, or handlers that compare names
    /// stop matching.
    /// </summary>
    public static readonly PropertyChangedEventArgs nlOrderNumber = new PropertyChangedEventArgs(nameof(nlOrderNumber));
    public static readonly PropertyChangedEventArgs nlOutletCode = new PropertyChangedEventArgs(nameof(nlOutletCode));
    public static readonly PropertyChangedEventArgs nlSalesItem = new PropertyChangedEventArgs(nameof(nlSalesItem));
    public static readonly PropertyChangedEventArgs nlSeatNumber = new PropertyChangedEventArgs(nameof(nlSeatNumber));
    public static readonly PropertyChangedEventArgs nlTaxTypeCode = new PropertyChangedEventArgs(nameof(nlTaxTypeCode));
    public static readonly PropertyChangedEventArgs OpenAdjustmentsTracking = new PropertyChangedEventArgs(nameof(OpenAdjustmentsTracking));
    /// <summary>
    /// OpenOrder is the same text as the navigation property of that name on OpenOrderItem.
    /// </summary>
    public static readonly PropertyChangedEventArgs OpenOrder = new PropertyChangedEventArgs(nameof(OpenOrder));
    public static readonly PropertyChangedEventArgs Placement = new PropertyChangedEventArgs(nameof(Placement));
    public static readonly PropertyChangedEventArgs tClosedTerminalNumber = new PropertyChangedEventArgs(nameof(tClosedTerminalNumber));
    public static readonly PropertyChangedEventArgs tCreatedTerminalNumber = new PropertyChangedEventArgs(nameof(tCreatedTerminalNumber));
  }
}
