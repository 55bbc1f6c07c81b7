using System;
using System.ComponentModel;
using TypeLite;
namespace SolleVia.Mobile.Data.Model
{
	/// <summary>Class OpenAdjustmentsTrackingItem.</summary>
	[TsClass]
	public class OpenAdjustmentsTrackingItem : INotifyPropertyChanged
	{
		/// <summary>nlAdjTrackingCode</summary>
		private int _nlAdjTrackingCode;

		/// <summary>nlOrderItemNumber</summary>
		private int _nlOrderItemNumber;

		/// <summary>dTradingDate</summary>
		private DateTime _dTradingDate;

		/// <summary>tCreatedTerminalNumber</summary>
		private string _tCreatedTerminalNumber;

		/// <summary>nlOrderNumber</summary>
		private int _nlOrderNumber;

		/// <summary>nlOutletCode</summary>
		private int _nlOutletCode;

		/// <summary>ncAdjustValue</summary>
		private decimal? _ncAdjustValue;

		/// <summary>nlSalesItem</summary>
		private int? _nlSalesItem;

		/// <summary>lTrainingFlag</summary>
		private bool _lTrainingFlag;

		/// <summary>ndPreciseAdjustValue</summary>
		private double? _ndPreciseAdjustValue;

		/// <summary>ndPreciseAdjustTaxValue</summary>
		private double _ndPreciseAdjustTaxValue;

		/// <summary>ncAdjustTaxValue</summary>
		private decimal _ncAdjustTaxValue;

		/// <summary>OpenAdjustmentsTracking</summary>
		private OpenAdjustmentsTracking _openAdjustmentsTracking;

		/// <summary>Occurs when a property value changes.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>Gets or sets the nl adj tracking code.</summary>
		/// <value>The nl adj tracking code.</value>
		public int nlAdjTrackingCode
		{
			get
			{
				return _nlAdjTrackingCode;
			}
			set
			{
				// Return early when the value is unchanged, so listeners get no event for an
				// assignment that changes nothing.
				if ((_nlAdjTrackingCode == value) == true)
				{
					return;
				}
				// The field is set before the event is raised, so handlers that read the property
				// already see the new value.
				_nlAdjTrackingCode = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.nlAdjTrackingCode);
			}
		}

		/// <summary>Gets or sets the nl order item number.</summary>
		/// <value>The nl order item number.</value>
		public int nlOrderItemNumber
		{
			get
			{
				return _nlOrderItemNumber;
			}
			set
			{
				if ((_nlOrderItemNumber == value) == true)
				{
					return;
				}
				_nlOrderItemNumber = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.nlOrderItemNumber);
			}
		}

		/// <summary>Gets or sets the d trading date.</summary>
		/// <value>The d trading date.</value>
		public DateTime dTradingDate
		{
			get
			{
				return _dTradingDate;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind, so the same instant with
				// another Kind returns here and the stored Kind is kept.
				if ((_dTradingDate == value) == true)
				{
					return;
				}
				_dTradingDate = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.dTradingDate);
			}
		}

		/// <summary>Gets or sets the t created terminal number.</summary>
		/// <value>The t created terminal number.</value>
		public string tCreatedTerminalNumber
		{
			get
			{
				return _tCreatedTerminalNumber;
			}
			set
			{
				// Ordinal comparison is case-sensitive, so "a" to "A" raises the event; null to
				// null does not, but null to an empty string does.
				if ((string.Equals(_tCreatedTerminalNumber, value, StringComparison.Ordinal)) == true)
				{
					return;
				}
				_tCreatedTerminalNumber = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.tCreatedTerminalNumber);
			}
		}

		/// <summary>Gets or sets the nl order number.</summary>
		/// <value>The nl order number.</value>
		public int nlOrderNumber
		{
			get
			{
				return _nlOrderNumber;
			}
			set
			{
				if ((_nlOrderNumber == value) == true)
				{
					return;
				}
				_nlOrderNumber = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.nlOrderNumber);
			}
		}

		/// <summary>Gets or sets the nl outlet code.</summary>
		/// <value>The nl outlet code.</value>
		public int nlOutletCode
		{
			get
			{
				return _nlOutletCode;
			}
			set
			{
				if ((_nlOutletCode == value) == true)
				{
					return;
				}
				_nlOutletCode = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.nlOutletCode);
			}
		}

		/// <summary>Gets or sets the nc adjust value.</summary>
		/// <value>The nc adjust value.</value>
		public decimal? ncAdjustValue
		{
			get
			{
				return _ncAdjustValue;
			}
			set
			{
				// Lifted equality treats two nulls as equal and null as unequal to any number,
				// including 0. Decimal equality ignores scale: with 1.0 stored, assigning 1.00
				// returns here and 1.0 is kept.
				if ((ncAdjustValue == value) == true)
				{
					return;
				}
				_ncAdjustValue = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.ncAdjustValue);
			}
		}

		/// <summary>Gets or sets the nl sales item.</summary>
		/// <value>The nl sales item.</value>
		public int? nlSalesItem
		{
			get
			{
				return _nlSalesItem;
			}
			set
			{
				// Two nulls compare equal; going from null to any value, including 0, counts as a
				// change.
				if ((nlSalesItem == value) == true)
				{
					return;
				}
				_nlSalesItem = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.nlSalesItem);
			}
		}

		/// <summary>Gets or sets the l training flag.</summary>
		/// <value>The l training flag.</value>
		public bool lTrainingFlag
		{
			get
			{
				return _lTrainingFlag;
			}
			set
			{
				if ((_lTrainingFlag == value) == true)
				{
					return;
				}
				_lTrainingFlag = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.lTrainingFlag);
			}
		}

		/// <summary>Gets or sets the nd precise adjust value.</summary>
		/// <value>The nd precise adjust value.</value>
		public double? ndPreciseAdjustValue
		{
			get
			{
				return _ndPreciseAdjustValue;
			}
			set
			{
				// Nullable.Equals uses double.Equals, so NaN matches NaN and assigning NaN again
				// raises no event.
				if ((Nullable.Equals(ndPreciseAdjustValue, value)) == true)
				{
					return;
				}
				_ndPreciseAdjustValue = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.ndPreciseAdjustValue);
			}
		}

		/// <summary>Gets or sets the nd precise adjust tax value.</summary>
		/// <value>The nd precise adjust tax value.</value>
		public double ndPreciseAdjustTaxValue
		{
			get
			{
				return _ndPreciseAdjustTaxValue;
			}
			set
			{
				// Plain == is false for NaN against NaN, so assigning NaN raises the event every
				// time, even when NaN is already stored. 0.0 equals -0.0, so a change of zero's
				// sign returns here and keeps the old sign.
				if ((_ndPreciseAdjustTaxValue == value) == true)
				{
					return;
				}
				_ndPreciseAdjustTaxValue = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.ndPreciseAdjustTaxValue);
			}
		}

		/// <summary>Gets or sets the nc adjust tax value.</summary>
		/// <value>The nc adjust tax value.</value>
		public decimal ncAdjustTaxValue
		{
			get
			{
				return _ncAdjustTaxValue;
			}
			set
			{
				// Decimal equality ignores scale, so 2.50 over a stored 2.5 returns here and 2.5
				// is kept.
				if ((_ncAdjustTaxValue == value) == true)
				{
					return;
				}
				_ncAdjustTaxValue = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.ncAdjustTaxValue);
			}
		}

		/// <summary>Gets or sets the open adjustments tracking.</summary>
		/// <value>The open adjustments tracking.</value>
		public virtual OpenAdjustmentsTracking OpenAdjustmentsTracking
		{
			get
			{
				return _openAdjustmentsTracking;
			}
			set
			{
				// object.Equals is true for the same instance or two nulls; otherwise the stored
				// object's Equals decides.
				if ((object.Equals(_openAdjustmentsTracking, value)) == true)
				{
					return;
				}
				_openAdjustmentsTracking = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.OpenAdjustmentsTracking);
			}
		}

		/// <summary>Raises the <see cref="E:PropertyChanged" /> event.</summary>
		/// <param name="eventArgs">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("PropertyChanged.Fody", "3.4.0.0")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler handler;
			// Copying the delegate first means a handler removed on another thread between the
			// check and the call cannot cause a null reference.
			handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}
	}
}
