using System;
using System.ComponentModel;
using TypeLite;
namespace SolleVia.Mobile.Data.Model
{
	/// <summary>Class OpenOrderTaxItemizer.</summary>
	[TsClass]
	public class OpenOrderTaxItemizer : INotifyPropertyChanged
	{
		/// <summary>nlOrderNumber</summary>
		private int _nlOrderNumber;

		/// <summary>tCreatedTerminalNumber</summary>
		private string _tCreatedTerminalNumber;

		/// <summary>nlTaxTypeCode</summary>
		private int _nlTaxTypeCode;

		/// <summary>ncTaxTotal</summary>
		private decimal? _ncTaxTotal;

		/// <summary>nlOutletCode</summary>
		private int _nlOutletCode;

		/// <summary>dTradingDate</summary>
		private DateTime _dTradingDate;

		/// <summary>nlSeatNumber</summary>
		private int _nlSeatNumber;

		/// <summary>OpenOrder</summary>
		private OpenOrder _openOrder;

		/// <summary>Occurs when a property value changes.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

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
				// Return early when the value is unchanged, so listeners get no event for an
				// assignment that changes nothing.
				if ((_nlOrderNumber == value) == true)
				{
					return;
				}
				_nlOrderNumber = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.nlOrderNumber);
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
				// Ordinal comparison is case-sensitive; null to null is no change, but null to an
				// empty string is.
				if ((string.Equals(_tCreatedTerminalNumber, value, StringComparison.Ordinal)) == true)
				{
					return;
				}
				_tCreatedTerminalNumber = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.tCreatedTerminalNumber);
			}
		}

		/// <summary>Gets or sets the nl tax type code.</summary>
		/// <value>The nl tax type code.</value>
		public int nlTaxTypeCode
		{
			get
			{
				return _nlTaxTypeCode;
			}
			set
			{
				if ((_nlTaxTypeCode == value) == true)
				{
					return;
				}
				_nlTaxTypeCode = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.nlTaxTypeCode);
			}
		}

		/// <summary>Gets or sets the nc tax total.</summary>
		/// <value>The nc tax total.</value>
		public decimal? ncTaxTotal
		{
			get
			{
				return _ncTaxTotal;
			}
			set
			{
				// Two nulls compare equal and null never equals 0. Scale is ignored: 5.00 over a
				// stored 5.0 returns here and 5.0 is kept.
				if ((ncTaxTotal == value) == true)
				{
					return;
				}
				_ncTaxTotal = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.ncTaxTotal);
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

		/// <summary>Gets or sets the date trading.</summary>
		/// <value>The date trading.</value>
		public DateTime dTradingDate
		{
			get
			{
				return _dTradingDate;
			}
			set
			{
				// Only ticks are compared, so the same instant with another Kind leaves the stored
				// Kind in place.
				if ((_dTradingDate == value) == true)
				{
					return;
				}
				_dTradingDate = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.dTradingDate);
			}
		}

		/// <summary>Gets or sets the nl seat number.</summary>
		/// <value>The nl seat number.</value>
		public int nlSeatNumber
		{
			get
			{
				return _nlSeatNumber;
			}
			set
			{
				if ((_nlSeatNumber == value) == true)
				{
					return;
				}
				_nlSeatNumber = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.nlSeatNumber);
			}
		}

		/// <summary>Gets or sets the open order.</summary>
		/// <value>The open order.</value>
		public virtual OpenOrder OpenOrder
		{
			get
			{
				return _openOrder;
			}
			set
			{
				// True for the same instance or two nulls; otherwise the stored object's Equals
				// decides.
				if ((object.Equals(_openOrder, value)) == true)
				{
					return;
				}
				_openOrder = value;
				OnPropertyChanged(Client.PropertyChangedEventArgsCache.OpenOrder);
			}
		}

		/// <summary>Raises the <see cref="E:PropertyChanged" /> event.</summary>
		/// <param name="eventArgs">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("PropertyChanged.Fody", "3.4.0.0")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler handler;
			// A local copy keeps an unsubscribe on another thread from nulling the delegate
			// between check and call.
			handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}
	}
}
