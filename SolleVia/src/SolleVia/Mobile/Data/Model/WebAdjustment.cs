/*
 * Holds a promotion code's limits as plain values; this class applies none of them.
 */
using System;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A promotion code and its rules.
    /// </summary>
    [TsClass]
    public class WebAdjustment : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlWebPromotionalCode { get; set; }
        public int nlReferenceNumber { get; set; }
        /// <summary>
        /// Either date may be null, and nothing here compares them with the current date.
        /// </summary>
        public DateTime? dPromotionalStartDate { get; set; }
        public DateTime? dPromotionalEndDate { get; set; }
        public bool lAllowMultipleOnCheck { get; set; }
        public bool lAllowWithOtherPromotions { get; set; }
        /// <summary>
        /// Nullable, like the two dates above.
        /// </summary>
        public decimal? ndMinCheckValue { get; set; }
    }
}
