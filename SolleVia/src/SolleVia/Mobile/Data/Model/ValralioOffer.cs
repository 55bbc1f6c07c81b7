using System;
using System.Linq;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A loyalty offer or reward as the app shows it.
    /// </summary>
    public class ValralioOffer : ValralioBaseItem
    {
        public string InstanceID { get; set; }
        public string ImageDescription { get; set; }
        public string AlternativeImageUrl { get; set; }
        public string TermsAndConditions { get; set; }
        /// <summary>The promotion code the offer redeems, from its ExtendedData (ValralioExtendedData JSON).</summary>
        public string PromoCode => Extended?.promoCode;
        /// <summary>The PLU of the menu item the offer redeems, from its ExtendedData; 0 when it has none.</summary>
        public int MenuCode => Extended?.menuitemId ?? 0;
        private ValralioExtendedData Extended => string.IsNullOrEmpty(ExtendedData) ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<ValralioExtendedData>(ExtendedData);
        public int PointValue { get; set; }
        public bool RepeatingOffer { get; set; }
        public int RepeatDaysNumber { get; set; }
        public int RedemptionCount { get; set; }
        /// <summary>
        /// The daily window as text, for example "05:30 PM - 09:00 PM"; "" when the offer has none.
        /// </summary>
        public string GetTimeOfDayText() => DailyStartTime.HasValue && DailyEndTime.HasValue ? $"{DateTime.Today.AddMinutes(DailyStartTime.Value):hh:mm tt} - {DateTime.Today.AddMinutes(DailyEndTime.Value):hh:mm tt}" : "";
        /// <summary>
        /// The days the offer is valid on, for example "Mon,Tue".
        /// </summary>
        public string GetDaysOfTheWeekText() => string.Join(",", DaysOfTheWeek.Select(q => q >= 0 && q <= 6 ? ((DayOfWeek)q).ToString().Substring(0, 3) : "UNKNOWN"));
    }
}
