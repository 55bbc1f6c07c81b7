/*
 * A mutable order record whose scalar setters raise PropertyChanged only when the assigned value
 * differs from the stored one, so bound listeners hear about real changes and nothing else.
 * Strings are compared ordinally, value and nullable fields with ==, and the reservation reference
 * with object.Equals. Every setter stores the value before raising the event, so a handler that
 * reads the property back sees the new value. The constructor creates the four child collections,
 * which have no setters, so callers add or remove entries rather than swap sets. TsClass is the
 * TypeLite marker for including the class in generated TypeScript definitions.
 */
using Newtonsoft.Json;
using PropertyChanged;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    [TsClass]
    public partial class OpenOrder : INotifyPropertyChanged

    {
        /// <summary>
        /// Unlike the other scalar properties, this flag carries IgnoreProperty. Its setter follows
        /// the same compare, store, then notify sequence.
        /// </summary>
        [IgnoreProperty]
        public bool PayPalPaymentLoaded
        {
            get => _PayPalPaymentLoaded;
            set
            {
                // Without this early return, an assignment of an unchanged value would still
                // notify every subscriber. A handler that writes the same value back ends here
                // instead of raising again.
                if (_PayPalPaymentLoaded == value) return;
                _PayPalPaymentLoaded = value;
                // The null-conditional call means an order with no subscribers raises nothing and
                // throws nothing.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PayPalPaymentLoaded)));
            }
        }
        /// <summary>
        /// This single event is shared by every setter in the class. Subscribers tell properties
        /// apart by PropertyName, which each setter builds with nameof, so a rename keeps the event
        /// text in step.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

		#region Private Fields

		/// <summary>
		/// Unset fields hold their type defaults: null for strings and nullables, 0 or false for
		/// numbers and flags, and DateTime.MinValue for _dTradingDate. Assigning that same default
		/// to a fresh order raises nothing. For example, nlOrderNumber = 0 returns early.
		/// </summary>
		private string _tCreatedTerminalNumber;
		private int _nlOrderNumber;
		private int? _nlTableNumber;
		private DateTime? _dCreatedSystemDate;
		private DateTime? _dDateAddedToTable;
		private int? _nlCreatedOrderNumber;
		private short? _niSessionNumber;
		private int? _nlOrderEmployeeCode;
		private short? _nbStatusIndicator;
		private DateTime? _dClosedDate;
		private string _tClosedTerminalNumber;
		private short? _nbClosedDestination;
		private decimal? _ncNetTotal;
		private decimal? _ncTotalAdjustValue;
		private decimal? _ncTotalTaxValue;
		private decimal? _ncGrossTotal;
		private DateTime _dTradingDate;
		private int? _nlCreatedEmployeeCode;
		private DateTime? _dFirstItemEntered;
		private DateTime? _dTotalled;
		private DateTime? _dPaymentCompleted;
		private int _nlOutletCode;
		private int? _nlClosedEmployeeCode;
		private short? _niOpenSessionNumber;
		private Guid? _nlOnlineID;
		private short _niDelayedOrderStatus;
		private DateTime? _dDelayedOrderTime;
		private DateTime? _dPickupDateTime;
		private int _nlUtcOffset;
		private string _tInstructions;
		private string _tIPAddress;
		private string _tDeviceType;
		private int _nlOrderQueue;
		private string _tQRInformation;
		private bool _lMobileExpress;
		private int _nlPickupAreaCode;
		private int _nlPickupAreaExtraValue;
		private int _nlMobileOrderType;
		/// <summary>
		/// This is the only string field given an initial value, so tLocationId reads as "" rather
		/// than null on a new order. Assigning "" first raises nothing. Assigning null does raise,
		/// because string.Equals("", null) is false.
		/// </summary>
		private string _tLocationId = "";
		private bool _PayPalPaymentLoaded;

		/// <summary>
		/// A get-only auto-property can be assigned only here. The sets created in this constructor
		/// are therefore the only collection instances the order ever exposes.
		/// </summary>
		public OpenOrder()

        {
			// A HashSet keeps one entry for repeated adds of an equal item. "Equal" follows
			// whatever Equals and GetHashCode the item type provides, and otherwise reference
			// identity.
			OpenAdjustmentsTrackings = new HashSet<OpenAdjustmentsTracking>();
			OpenOrderItems = new HashSet<OpenOrderItem>();
			OpenOrderTaxItemizers = new HashSet<OpenOrderTaxItemizer>();
			OpenPayments = new HashSet<OpenPayment>();
			}
		#endregion

		#region Properties

		public string tCreatedTerminalNumber
		{
			get => _tCreatedTerminalNumber;
			set
			{
				// The ordinal comparison is case-sensitive, so "t1" to "T1" counts as a change and
				// raises. Two nulls are equal and raise nothing, while null to "" raises.
				if (string.Equals(_tCreatedTerminalNumber, value, StringComparison.Ordinal)) return;
				_tCreatedTerminalNumber = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(tCreatedTerminalNumber)));
			}
		}
		public int nlOrderNumber
		{
			get => _nlOrderNumber;
			set
			{
				if (_nlOrderNumber == value) return;
				_nlOrderNumber = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlOrderNumber)));
			}
		}
		public int? nlTableNumber
		{
			get => _nlTableNumber;
			set
			{
				// With the lifted == on int?, null equals only null. A change from null to 0
				// therefore raises, but 5 to 5 does not.
				if (_nlTableNumber == value) return;
				_nlTableNumber = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlTableNumber)));
			}
		}
		public DateTime? dCreatedSystemDate
		{
			get => _dCreatedSystemDate;
			set
			{
				// DateTime equality compares ticks and ignores Kind. Assigning the same tick count
				// as Utc over a Local value returns early, and the stored value keeps its old
				// Kind.
				if (_dCreatedSystemDate == value) return;
				_dCreatedSystemDate = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(dCreatedSystemDate)));
			}
		}
		public DateTime? dDateAddedToTable
		{
			get => _dDateAddedToTable;
			set
			{
				if (_dDateAddedToTable == value) return;
				_dDateAddedToTable = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(dDateAddedToTable)));
			}
		}
		public int? nlCreatedOrderNumber
		{
			get => _nlCreatedOrderNumber;
			set
			{
				if (_nlCreatedOrderNumber == value) return;
				_nlCreatedOrderNumber = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlCreatedOrderNumber)));
			}
		}
		public short? niSessionNumber
		{
			get => _niSessionNumber;
			set
			{
				if (_niSessionNumber == value) return;
				_niSessionNumber = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(niSessionNumber)));
			}
		}
		public int? nlOrderEmployeeCode
		{
			get => _nlOrderEmployeeCode;
			set
			{
				if (_nlOrderEmployeeCode == value) return;
				_nlOrderEmployeeCode = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlOrderEmployeeCode)));
			}
		}
		public short? nbStatusIndicator
		{
			get => _nbStatusIndicator;
			set
			{
				if (_nbStatusIndicator == value) return;
				_nbStatusIndicator = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nbStatusIndicator)));
			}
		}
		public DateTime? dClosedDate
		{
			get => _dClosedDate;
			set
			{
				if (_dClosedDate == value) return;
				_dClosedDate = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(dClosedDate)));
			}
		}
		public string tClosedTerminalNumber
		{
			get => _tClosedTerminalNumber;
			set
			{
				if (string.Equals(_tClosedTerminalNumber, value, StringComparison.Ordinal)) return;
				_tClosedTerminalNumber = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(tClosedTerminalNumber)));
			}
		}
		public short? nbClosedDestination
		{
			get => _nbClosedDestination;
			set
			{
				if (_nbClosedDestination == value) return;
				_nbClosedDestination = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nbClosedDestination)));
			}
		}
		public decimal? ncNetTotal
		{
			get => _ncNetTotal;
			set
			{
				// Decimal equality is numeric and ignores scale. Assigning 1.00m over 1.0m returns
				// early, so the stored value keeps scale 1 and no event fires.
				if (_ncNetTotal == value) return;
				_ncNetTotal = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ncNetTotal)));
			}
		}
		public decimal? ncTotalAdjustValue
		{
			get => _ncTotalAdjustValue;
			set
			{
				if (_ncTotalAdjustValue == value) return;
				_ncTotalAdjustValue = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ncTotalAdjustValue)));
			}
		}
		public decimal? ncTotalTaxValue
		{
			get => _ncTotalTaxValue;
			set
			{
				if (_ncTotalTaxValue == value) return;
				_ncTotalTaxValue = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ncTotalTaxValue)));
			}
		}
		public decimal? ncGrossTotal
		{
			get => _ncGrossTotal;
			set
			{
				if (_ncGrossTotal == value) return;
				_ncGrossTotal = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ncGrossTotal)));
			}
		}
		/// <summary>
		/// This date is not nullable, so an order that was never given one reports
		/// DateTime.MinValue rather than null.
		/// </summary>
		public DateTime dTradingDate
		{
			get => _dTradingDate;
			set
			{
				if (_dTradingDate == value) return;
				_dTradingDate = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(dTradingDate)));
			}
		}
		public int? nlCreatedEmployeeCode
		{
			get => _nlCreatedEmployeeCode;
			set
			{
				if (_nlCreatedEmployeeCode == value) return;
				_nlCreatedEmployeeCode = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlCreatedEmployeeCode)));
			}
		}
		public DateTime? dFirstItemEntered
		{
			get => _dFirstItemEntered;
			set
			{
				if (_dFirstItemEntered == value) return;
				_dFirstItemEntered = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(dFirstItemEntered)));
			}
		}
		public DateTime? dTotalled
		{
			get => _dTotalled;
			set
			{
				if (_dTotalled == value) return;
				_dTotalled = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(dTotalled)));
			}
		}
		public DateTime? dPaymentCompleted
		{
			get => _dPaymentCompleted;
			set
			{
				if (_dPaymentCompleted == value) return;
				_dPaymentCompleted = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(dPaymentCompleted)));
			}
		}
		public int nlOutletCode
		{
			get => _nlOutletCode;
			set
			{
				if (_nlOutletCode == value) return;
				_nlOutletCode = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlOutletCode)));
			}
		}
		public int? nlClosedEmployeeCode
		{
			get => _nlClosedEmployeeCode;
			set
			{
				if (_nlClosedEmployeeCode == value) return;
				_nlClosedEmployeeCode = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlClosedEmployeeCode)));
			}
		}
		public short? niOpenSessionNumber
		{
			get => _niOpenSessionNumber;
			set
			{
				if (_niOpenSessionNumber == value) return;
				_niOpenSessionNumber = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(niOpenSessionNumber)));
			}
		}
		/// <summary>
		/// Guid? follows the same lifted comparison: null equals only null, and two Guids are equal
		/// when all their bytes match.
		/// </summary>
		public Guid? nlOnlineID
		{
			get => _nlOnlineID;
			set
			{
				if (_nlOnlineID == value) return;
				_nlOnlineID = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlOnlineID)));
			}
		}
		/// <summary>
		/// niDelayedOrderStatus is a non-nullable short, unlike the nullable shorts above. It
		/// starts at 0 and cannot be cleared to null.
		/// </summary>
		public short niDelayedOrderStatus
		{
			get => _niDelayedOrderStatus;
			set
			{
				if (_niDelayedOrderStatus == value) return;
				_niDelayedOrderStatus = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(niDelayedOrderStatus)));
			}
		}
		public DateTime? dDelayedOrderTime
		{
			get => _dDelayedOrderTime;
			set
			{
				if (_dDelayedOrderTime == value) return;
				_dDelayedOrderTime = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(dDelayedOrderTime)));
			}
		}
		public DateTime? dPickupDateTime
		{
			get => _dPickupDateTime;
			set
			{
				if (_dPickupDateTime == value) return;
				_dPickupDateTime = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(dPickupDateTime)));
			}
		}
		public int nlUtcOffset
		{
			get => _nlUtcOffset;
			set
			{
				if (_nlUtcOffset == value) return;
				_nlUtcOffset = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlUtcOffset)));
			}
		}
		public string tInstructions
		{
			get => _tInstructions;
			set
			{
				if (string.Equals(_tInstructions, value, StringComparison.Ordinal)) return;
				_tInstructions = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(tInstructions)));
			}
		}
		public string tIPAddress
		{
			get => _tIPAddress;
			set
			{
				if (string.Equals(_tIPAddress, value, StringComparison.Ordinal)) return;
				_tIPAddress = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(tIPAddress)));
			}
		}
		public string tDeviceType
		{
			get => _tDeviceType;
			set
			{
				if (string.Equals(_tDeviceType, value, StringComparison.Ordinal)) return;
				_tDeviceType = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(tDeviceType)));
			}
		}
		public int nlOrderQueue
		{
			get => _nlOrderQueue;
			set
			{
				if (_nlOrderQueue == value) return;
				_nlOrderQueue = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlOrderQueue)));
			}
		}
		/// <summary>
		/// tQRInformation uses the same ordinal check as the other strings, so any difference in
		/// case or whitespace counts as a change.
		/// </summary>
		public string tQRInformation
		{
			get => _tQRInformation;
			set
			{
				if (string.Equals(_tQRInformation, value, StringComparison.Ordinal)) return;
				_tQRInformation = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(tQRInformation)));
			}
		}
		/// <summary>
		/// The bool comparison raises only on a real flip: false to true or true to false.
		/// </summary>
		public bool lMobileExpress
		{
			get => _lMobileExpress;
			set
			{
				if (_lMobileExpress == value) return;
				_lMobileExpress = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(lMobileExpress)));
			}
		}
		public int nlPickupAreaCode
		{
			get => _nlPickupAreaCode;
			set
			{
				if (_nlPickupAreaCode == value) return;
				_nlPickupAreaCode = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlPickupAreaCode)));
			}
		}
		public int nlPickupAreaExtraValue
		{
			get => _nlPickupAreaExtraValue;
			set
			{
				if (_nlPickupAreaExtraValue == value) return;
				_nlPickupAreaExtraValue = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlPickupAreaExtraValue)));
			}
		}
		public int nlMobileOrderType
		{
			get => _nlMobileOrderType;
			set
			{
				if (_nlMobileOrderType == value) return;
				_nlMobileOrderType = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(nlMobileOrderType)));
			}
		}
		public string tLocationId
		{
			get => _tLocationId;
			set
			{
				if (string.Equals(_tLocationId, value, StringComparison.Ordinal)) return;
				_tLocationId = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(tLocationId)));
			}
		}
		/// <summary>
		/// These collection properties are virtual and have no setter, so a derived type may
		/// override the getter, but no caller can replace the set. Adding or removing items changes
		/// the set without raising PropertyChanged on the order.
		/// </summary>
		public virtual ICollection<OpenAdjustmentsTracking> OpenAdjustmentsTrackings { get;  }
		public virtual ICollection<OpenOrderItem> OpenOrderItems { get;  }
		public virtual ICollection<OpenOrderTaxItemizer> OpenOrderTaxItemizers { get;  }
		public virtual ICollection<OpenPayment> OpenPayments { get;  }

		/// <summary>
		/// This is the only backing field declared beside its property rather than in the region
		/// above. It starts null.
		/// </summary>
		private Online_NextNumber_Reservations _OnlineReservation;
		public virtual Online_NextNumber_Reservations OnlineReservation
		{
			get => _OnlineReservation;
			set
			{
				// The static object.Equals treats two nulls as equal and never throws on null.
				// Otherwise it defers to the reservation type's Equals, which is reference
				// identity unless that type overrides it.
				if (Equals(_OnlineReservation, value)) return;
				_OnlineReservation = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OnlineReservation)));
			}
		}

#endregion
    }
}
