/*
 * Holds one adjustment record made against an order at an outlet for a trading date. It carries
 * the adjustment type and reason, the amount and tax held in decimal, float and double forms, and
 * who made the adjustment and on which terminal and till. It links to the adjustment, the web
 * adjustment, the open order and a collection of item rows.
 */
namespace SolleVia.Mobile.Data.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using TypeLite;

    /// <summary>
    /// TypeLite's TsClass attribute marks the class for TypeScript generation, as on the other
    /// model classes.
    /// </summary>
    [TsClass]
    public class OpenAdjustmentsTracking : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public OpenAdjustmentsTracking()
        {
            // The item collection has no setter, so this constructor is the only place it is
            // assigned here. Starting it as an empty HashSet means a new instance can have items
            // added straight away without a null check.
            this.OpenAdjustmentsTrackingItems = new HashSet<OpenAdjustmentsTrackingItem>();
        }

        public  int nlAdjTrackingCode { get; set; }
        public  Nullable<int> nlAdjustType { get; set; }
        public  int nlOrderNumber { get; set; }
        public  string tCreatedTerminalNumber { get; set; }
        public  Nullable<System.DateTime> dAdjustDate { get; set; }
        public  string tAdjustUserID { get; set; }
        public  Nullable<int> nlAdjustUserShift { get; set; }
        public  System.DateTime dTradingDate { get; set; }
        public  Nullable<decimal> ncAdjustValue { get; set; }
        public  string tTillNumber { get; set; }
        public  Nullable<decimal> ncAdjustTaxValue { get; set; }
        public  Nullable<float> nsOpenAdjustValue { get; set; }
        public  Nullable<int> nlPackageHeader { get; set; }
        public  int nlOutletCode { get; set; }
        public  Nullable<short> nbAdjustReasonCode { get; set; }
        public  Nullable<int> nlAdjustEmployeeCode { get; set; }
        public  bool lTrainingFlag { get; set; }
        public  Nullable<double> ndPreciseAdjustValue { get; set; }
        public  Nullable<double> ndPreciseAdjustTaxValue { get; set; }
        public  bool lLoyaltyAutoDiscount { get; set; }
        public  int nlWebPromotionalCode { get; set; }

        public virtual Adjust Adjust { get; set; }
        public virtual ICollection<OpenAdjustmentsTrackingItem> OpenAdjustmentsTrackingItems { get; }
        public virtual OpenOrder OpenOrder { get; set; }
        public virtual WebAdjustment WebAdjustment { get; set; }
    }
}
