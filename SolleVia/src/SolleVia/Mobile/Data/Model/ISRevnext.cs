/*
 * Holds three bindable data classes whose properties report their own changes through
 * INotifyPropertyChanged. Each setter compares the new value with its backing field and returns
 * early when they are equal. Otherwise it stores the value and calls OnPropertyChanged, which
 * reads the property name from CallerMemberName and passes it to subscribers. Read-only text
 * properties (FullDescription and the three address formats) are rebuilt on every read, so the
 * setters of the fields they use also raise events under their names. TsClass marks each class for
 * TypeLite's TypeScript generation, and IgnoreProperty keeps display-only members out of that
 * output.
 */
namespace SolleVia.Mobile.Data.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using TypeLite;

    /// <summary>
    /// Bindable product-group row made of integer codes, a position, an image name, a description,
    /// an outlet code, a flag and two navigation references; every setter follows the same compare,
    /// store, notify sequence.
    /// </summary>
    [TsClass]
    public class OnlineWebProductGroup : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for display selection state; only the IsSelected setter writes it.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// IgnoreProperty leaves this out of the generated TypeScript, so selection stays local
        /// state and is not part of the exported shape.
        /// </summary>
        [IgnoreProperty]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Assigning the current value returns here, so toggling to the same state raises
                // no event.
                if (_isSelected == value)
                    return;

                _isSelected = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Stays null until something subscribes; OnPropertyChanged checks for that before
        /// invoking.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private int _nlWebProductGroupCode;

        public int nlWebProductGroupCode
        {
            get
            {
                return _nlWebProductGroupCode;
            }
            set
            {
                // Writing back the value already held causes no notification, which keeps repeated
                // assignments of the same code silent.
                if (_nlWebProductGroupCode == value)
                    return;

                _nlWebProductGroupCode = value;

                // No argument is given, so CallerMemberName fills in "nlWebProductGroupCode" at
                // compile time.
                OnPropertyChanged();
            }
        }

        private int _nlWebProductCode;

        public int nlWebProductCode
        {
            get { return _nlWebProductCode; }
            set
            {
                if (value == _nlWebProductCode)
                    return;

                _nlWebProductCode = value;
                OnPropertyChanged();
            }
        }

        private int _nlPosition;

        /// <summary>
        /// Integer position with no range check; negative values and zero are stored like any
        /// other.
        /// </summary>
        public int nlPosition
        {
            get { return _nlPosition; }
            set
            {
                if (value == _nlPosition)
                    return;

                _nlPosition = value;
                OnPropertyChanged();
            }
        }

        private string _tImageName;

        public string tImageName
        {
            get { return _tImageName; }
            set
            {
                // Ordinal comparison counts case differences as a change, so "Logo" to "logo"
                // raises an event; null compared with null is equal and returns early.
                if (String.Equals(value, _tImageName, StringComparison.Ordinal))
                    return;

                _tImageName = value;
                OnPropertyChanged();
            }
        }

        private string _tDescription;

        public string tDescription
        {
            get { return _tDescription; }
            set
            {
                if (String.Equals(value, _tDescription, StringComparison.Ordinal))
                    return;

                _tDescription = value;
                OnPropertyChanged();
            }
        }

        private int _nlOutletCode;

        public int nlOutletCode
        {
            get { return _nlOutletCode; }
            set
            {
                if (value == _nlOutletCode)
                    return;

                _nlOutletCode = value;
                OnPropertyChanged();
            }
        }

        private bool _lSuppressDescriptionOnWeb;

        /// <summary>
        /// Boolean flag; it is only stored and notified here and does not feed any derived property
        /// in this class.
        /// </summary>
        public bool lSuppressDescriptionOnWeb
        {
            get { return _lSuppressDescriptionOnWeb; }
            set
            {
                if (value == _lSuppressDescriptionOnWeb)
                    return;

                _lSuppressDescriptionOnWeb = value;
                OnPropertyChanged();
            }
        }

        private WebProductHeader _WebProductHeader;

        /// <summary>
        /// Virtual so derived types can override the accessor; the setter still decides equality
        /// with object.Equals.
        /// </summary>
        public virtual WebProductHeader WebProductHeader
        {
            get { return _WebProductHeader; }
            set
            {
                // The static object.Equals accepts null on either side: two nulls are equal, null
                // against an instance is a change, and two instances are compared with the type's
                // own Equals.
                if (object.Equals(_WebProductHeader, value))
                    return;

                _WebProductHeader = value;
                OnPropertyChanged();
            }
        }

        private WebProductGroupHeader _WebProductGroupHeader;

        public virtual WebProductGroupHeader WebProductGroupHeader
        {
            get { return _WebProductGroupHeader; }
            set
            {
                if (object.Equals(_WebProductGroupHeader, value))
                    return;

                _WebProductGroupHeader = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Shared by every setter; callers may also pass a name explicitly to announce a derived
        /// property.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot make the invocation hit null.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Bindable modifier line for a sales item, carrying item and modifying codes and types, two
    /// description parts, an image name, an order value and an outlet code, plus a combined display
    /// description.
    /// </summary>
    [TsClass]
    public class OnlineWebSalesItemModifyingItem : INotifyPropertyChanged
    {
        private bool _isSelected;

        [IgnoreProperty]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Built on every read from the two description fields and never stored, so it cannot drift
        /// from them.
        /// </summary>
        [IgnoreProperty]
        public string FullDescription
        {
            get
            {
                // Format turns null into an empty string, and Trim removes the gap: modifier
                // "Extra" with sales "Cheese" gives "Extra Cheese", a null modifier gives
                // "Cheese", and both null give "".
                return string.Format("{0} {1}", tModifierDescription, tSalesDescription).Trim();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private int _nlItemType;

        /// <summary>
        /// Each integer code below uses plain value equality, so setting 0 on a new instance, whose
        /// field is already 0, raises nothing.
        /// </summary>
        public int nlItemType
        {
            get { return _nlItemType; }
            set
            {
                if (value == _nlItemType)
                    return;

                _nlItemType = value;
                OnPropertyChanged();
            }
        }

        private int _nlItemCode;

        public int nlItemCode
        {
            get { return _nlItemCode; }
            set
            {
                if (value == _nlItemCode)
                    return;

                _nlItemCode = value;
                OnPropertyChanged();
            }
        }

        private int _nlModifyingItemCode;

        public int nlModifyingItemCode
        {
            get { return _nlModifyingItemCode; }
            set
            {
                if (value == _nlModifyingItemCode)
                    return;

                _nlModifyingItemCode = value;
                OnPropertyChanged();
            }
        }


        private int _nlModifyingItemType;

        public int nlModifyingItemType
        {
            get { return _nlModifyingItemType; }
            set
            {
                if (value == _nlModifyingItemType)
                    return;

                _nlModifyingItemType = value;
                OnPropertyChanged();
            }
        }

        private int _nlModifyingCode;

        public int nlModifyingCode
        {
            get { return _nlModifyingCode; }
            set
            {
                if (value == _nlModifyingCode)
                    return;

                _nlModifyingCode = value;
                OnPropertyChanged();
            }
        }


        private string _tSalesDescription;

        public string tSalesDescription
        {
            get { return _tSalesDescription; }
            set
            {
                // Ordinal comparison, so only an exact text change continues on to the
                // notifications below.
                if (String.Equals(value, _tSalesDescription, StringComparison.Ordinal))
                    return;

                _tSalesDescription = value;


                // FullDescription is derived from this field, so it is announced too; without this
                // line a view bound to FullDescription would keep showing the old combined text.
                OnPropertyChanged("FullDescription");
                OnPropertyChanged();
            }
        }

        private bool _lWebMenuDisplay;

        public bool lWebMenuDisplay
        {
            get { return _lWebMenuDisplay; }
            set
            {
                if (value == _lWebMenuDisplay)
                    return;

                _lWebMenuDisplay = value;
                OnPropertyChanged();
            }
        }

        private string _tModifierDescription;

        public string tModifierDescription
        {
            get { return _tModifierDescription; }
            set
            {
                if (String.Equals(value, _tModifierDescription, StringComparison.Ordinal))
                    return;

                _tModifierDescription = value;


                // Same dependency as in tSalesDescription: either part of FullDescription changing
                // must announce the combined value.
                OnPropertyChanged("FullDescription");
                OnPropertyChanged();
            }
        }

        private string _ImageName;

        /// <summary>
        /// Plain image name with no link to FullDescription, so only its own name is raised.
        /// </summary>
        public string ImageName
        {
            get { return _ImageName; }
            set
            {
                if (String.Equals(value, _ImageName, StringComparison.Ordinal))
                    return;

                _ImageName = value;
                OnPropertyChanged();
            }
        }


        private int _nlOrder;

        /// <summary>
        /// Ordering value kept as given; no sorting is done in this class.
        /// </summary>
        public int nlOrder
        {
            get { return _nlOrder; }
            set
            {
                if (value == _nlOrder)
                    return;

                _nlOrder = value;
                OnPropertyChanged();
            }
        }

        private int _nlOutletCode;

        public int nlOutletCode
        {
            get { return _nlOutletCode; }
            set
            {
                if (value == _nlOutletCode)
                    return;

                _nlOutletCode = value;
                OnPropertyChanged();
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Bindable outlet record with name, address lines, post code, contacts, coordinates, flags,
    /// time zone, two collections and two navigation references, plus three formatted address views
    /// built from the address fields.
    /// </summary>
    [TsClass]
    public class Outlet : INotifyPropertyChanged
    {
        /// <summary>
        /// Multi-line address: each non-empty part from tAddress1 to tAddress5 and then tPostCode
        /// is added in that order, followed by CRLF, and empty or null parts are skipped.
        /// </summary>
        [IgnoreProperty]
        public string FullAddress
        {
            get
            {
                // Starts empty, so an outlet with every address part null or empty returns "".
                var address = "";

                if (!string.IsNullOrEmpty(this.tAddress1))
                {
                    address = $"{address}{this.tAddress1}\r\n";
                }
                if (!string.IsNullOrEmpty(this.tAddress2))
                {
                    address = $"{address}{this.tAddress2}\r\n";
                }
                if (!string.IsNullOrEmpty(this.tAddress3))
                {
                    address = $"{address}{this.tAddress3}\r\n";
                }
                if (!string.IsNullOrEmpty(this.tAddress4))
                {
                    address = $"{address}{this.tAddress4}\r\n";
                }
                if (!string.IsNullOrEmpty(this.tAddress5))
                {
                    address = $"{address}{this.tAddress5}\r\n";
                }

                if (!string.IsNullOrEmpty(this.tPostCode))
                {
                    address = $"{address}{this.tPostCode}\r\n";
                }

                // Order matters because the text ends in "\r\n": "1 High St\r\nAB1 2CD\r\n" loses
                // its trailing "\n" first, giving "...AB1 2CD\r", then its "\r", giving "1 High
                // St\r\nAB1 2CD". Trimming '\r' first would remove nothing.
                address = address.TrimEnd('\n');
                address = address.TrimEnd('\r');

                return address;
            }
        }

        /// <summary>
        /// Single-line address: the same parts in the same order, each followed by ", ", with empty
        /// or null parts skipped.
        /// </summary>
        [IgnoreProperty]
        public string FullAddressSingleLine
        {
            get
            {
                var address = "";

                if (!string.IsNullOrEmpty(this.tAddress1))
                {
                    address = $"{address}{this.tAddress1}, ";
                }
                if (!string.IsNullOrEmpty(this.tAddress2))
                {
                    address = $"{address}{this.tAddress2}, ";
                }
                if (!string.IsNullOrEmpty(this.tAddress3))
                {
                    address = $"{address}{this.tAddress3}, ";
                }
                if (!string.IsNullOrEmpty(this.tAddress4))
                {
                    address = $"{address}{this.tAddress4}, ";
                }
                if (!string.IsNullOrEmpty(this.tAddress5))
                {
                    address = $"{address}{this.tAddress5}, ";
                }

                if (!string.IsNullOrEmpty(this.tPostCode))
                {
                    address = $"{address}{this.tPostCode}, ";
                }

                // Spaces are trimmed before commas because the text ends with ", ": "1 High St,
                // AB1 2CD, " becomes "1 High St, AB1 2CD," and then "1 High St, AB1 2CD".
                address = address.TrimEnd(' ');
                address = address.TrimEnd(',');

                return address;
            }
        }

        /// <summary>
        /// Two-line address: tAddress1 is placed on its own line ending in CRLF, and the remaining
        /// parts are joined with ", " after it.
        /// </summary>
        [IgnoreProperty]
        public string FullAddressTwoLines
        {
            get
            {
                var address = "";

                if (!string.IsNullOrEmpty(this.tAddress1))
                {
                    address = $"{address}{this.tAddress1}\r\n";
                }

                // When tAddress1 is null or empty, nothing comes before this point, so the result
                // is one comma-separated line made of the remaining parts.
                if (!string.IsNullOrEmpty(this.tAddress2))
                {
                    address = $"{address}{this.tAddress2}, ";
                }
                if (!string.IsNullOrEmpty(this.tAddress3))
                {
                    address = $"{address}{this.tAddress3}, ";
                }
                if (!string.IsNullOrEmpty(this.tAddress4))
                {
                    address = $"{address}{this.tAddress4}, ";
                }
                if (!string.IsNullOrEmpty(this.tAddress5))
                {
                    address = $"{address}{this.tAddress5}, ";
                }

                if (!string.IsNullOrEmpty(this.tPostCode))
                {
                    address = $"{address}{this.tPostCode}, ";
                }

                // Only spaces and commas are trimmed here; the CRLF after tAddress1 is kept when
                // later parts follow it, giving for example "1 High St\r\nTown, AB1 2CD".
                address = address.TrimEnd(' ');
                address = address.TrimEnd(',');

                return address;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Both collections start as empty HashSets, and no setter replaces them, so ClosedOrders
        /// and OutletPickupAreas are never null on an instance built through this constructor.
        /// </summary>
        public Outlet()
        {
            this._ClosedOrders = new HashSet<ClosedOrder>();
            this._OutletPickupAreas = new HashSet<OutletPickupArea>();
        }

        private int _nlOutletCode;

        public int nlOutletCode
        {
            get { return _nlOutletCode; }
            set
            {
                if (value == _nlOutletCode)
                    return;

                _nlOutletCode = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Nullable code: Nullable.Equals treats null and null as equal and null against a number
        /// as a change.
        /// </summary>
        private int? _nlOutletLevel2Code;

        public int? nlOutletLevel2Code
        {
            get { return _nlOutletLevel2Code; }
            set
            {
                // Null-aware comparison, so clearing an already null value raises no event.
                if (Nullable.Equals(_nlOutletLevel2Code, value))
                    return;

                _nlOutletLevel2Code = value;
                OnPropertyChanged();
            }
        }

        private string _tOutletName;

        public string tOutletName
        {
            get { return _tOutletName; }
            set
            {
                if (String.Equals(value, _tOutletName, StringComparison.Ordinal))
                    return;

                _tOutletName = value;
                OnPropertyChanged();
            }
        }

        private string _tAddress1;

        public string tAddress1
        {
            get { return _tAddress1; }
            set
            {
                // Each address setter raises FullAddress, FullAddressSingleLine and
                // FullAddressTwoLines before its own name, because all three formats read this
                // field.
                if (String.Equals(value, _tAddress1, StringComparison.Ordinal))
                    return;

                _tAddress1 = value;

                // Raise dependents.
                OnPropertyChanged("FullAddress");
                OnPropertyChanged("FullAddressSingleLine");
                OnPropertyChanged("FullAddressTwoLines");
                // The field's own name goes last, after the three derived address names have been
                // announced.
                OnPropertyChanged();
            }
        }

        private string _tAddress2;

        public string tAddress2
        {
            get { return _tAddress2; }
            set
            {
                if (String.Equals(value, _tAddress2, StringComparison.Ordinal))
                    return;

                // Stored before the notifications, so a handler that reads any address format
                // already sees the new line.
                _tAddress2 = value;

                // Raise dependents.
                OnPropertyChanged("FullAddress");
                OnPropertyChanged("FullAddressSingleLine");
                OnPropertyChanged("FullAddressTwoLines");
                OnPropertyChanged();
            }
        }

        private string _tAddress3;

        public string tAddress3
        {
            get { return _tAddress3; }
            set
            {
                if (String.Equals(value, _tAddress3, StringComparison.Ordinal))
                    return;

                _tAddress3 = value;

                // Raise dependents.
                OnPropertyChanged("FullAddress");
                OnPropertyChanged("FullAddressSingleLine");
                OnPropertyChanged("FullAddressTwoLines");
                OnPropertyChanged();
            }
        }

        private string _tAddress4;

        public string tAddress4
        {
            get { return _tAddress4; }
            set
            {
                if (String.Equals(value, _tAddress4, StringComparison.Ordinal))
                    return;

                _tAddress4 = value;

                // Raise dependents.
                OnPropertyChanged("FullAddress");
                OnPropertyChanged("FullAddressSingleLine");
                OnPropertyChanged("FullAddressTwoLines");
                OnPropertyChanged();
            }
        }

        private string _tAddress5;

        public string tAddress5
        {
            get { return _tAddress5; }
            set
            {
                if (String.Equals(value, _tAddress5, StringComparison.Ordinal))
                    return;

                _tAddress5 = value;

                // Raise dependents.
                OnPropertyChanged("FullAddress");
                OnPropertyChanged("FullAddressSingleLine");
                OnPropertyChanged("FullAddressTwoLines");
                OnPropertyChanged();
            }
        }

        private string _tPostCode;

        public string tPostCode
        {
            get { return _tPostCode; }
            set
            {
                if (String.Equals(value, _tPostCode, StringComparison.Ordinal))
                    return;

                // The post code is the last part in every address format, so changing it also
                // alters all three derived strings.
                _tPostCode = value;

                // Raise dependents.
                OnPropertyChanged("FullAddress");
                OnPropertyChanged("FullAddressSingleLine");
                OnPropertyChanged("FullAddressTwoLines");
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Contact and phone fields below have no derived properties and raise only their own
        /// names.
        /// </summary>
        private string _tPhoneNumber;

        public string tPhoneNumber
        {
            get { return _tPhoneNumber; }
            set
            {
                if (String.Equals(value, _tPhoneNumber, StringComparison.Ordinal))
                    return;

                _tPhoneNumber = value;
                OnPropertyChanged();
            }
        }

        private string _tFaxNumber;

        public string tFaxNumber
        {
            get { return _tFaxNumber; }
            set
            {
                if (String.Equals(value, _tFaxNumber, StringComparison.Ordinal))
                    return;

                _tFaxNumber = value;
                OnPropertyChanged();
            }
        }

        private string _tContact1Name;

        public string tContact1Name
        {
            get { return _tContact1Name; }
            set
            {
                if (String.Equals(value, _tContact1Name, StringComparison.Ordinal))
                    return;

                _tContact1Name = value;
                OnPropertyChanged();
            }
        }

        private string _tContact1Position;

        public string tContact1Position
        {
            get { return _tContact1Position; }
            set
            {
                if (String.Equals(value, _tContact1Position, StringComparison.Ordinal))
                    return;

                _tContact1Position = value;
                OnPropertyChanged();
            }
        }

        private string _tContact1Email;

        public string tContact1Email
        {
            get { return _tContact1Email; }
            set
            {
                if (String.Equals(value, _tContact1Email, StringComparison.Ordinal))
                    return;

                _tContact1Email = value;
                OnPropertyChanged();
            }
        }

        private string _tContact2Name;

        public string tContact2Name
        {
            get { return _tContact2Name; }
            set
            {
                if (String.Equals(value, _tContact2Name, StringComparison.Ordinal))
                    return;

                _tContact2Name = value;
                OnPropertyChanged();
            }
        }

        private string _tContact2Position;

        public string tContact2Position
        {
            get { return _tContact2Position; }
            set
            {
                if (String.Equals(value, _tContact2Position, StringComparison.Ordinal))
                    return;

                _tContact2Position = value;
                OnPropertyChanged();
            }
        }

        private string _tContact2Email;

        public string tContact2Email
        {
            get { return _tContact2Email; }
            set
            {
                if (String.Equals(value, _tContact2Email, StringComparison.Ordinal))
                    return;

                _tContact2Email = value;
                OnPropertyChanged();
            }
        }

        private double _ndLatitude;

        public double ndLatitude
        {
            get { return _ndLatitude; }
            set
            {
                // Exact double comparison: any small difference counts as a change, and NaN never
                // equals itself, so assigning NaN raises an event each time.
                if (value == _ndLatitude)
                    return;

                _ndLatitude = value;
                OnPropertyChanged();
            }
        }

        private double _ndLongitude;

        public double ndLongitude
        {
            get { return _ndLongitude; }
            set
            {
                if (value == _ndLongitude)
                    return;

                _ndLongitude = value;
                OnPropertyChanged();
            }
        }

        private bool _lDeleted;

        /// <summary>
        /// Boolean flag stored and notified like the other fields; nothing in this class reads it.
        /// </summary>
        public bool lDeleted
        {
            get { return _lDeleted; }
            set
            {
                if (value == _lDeleted)
                    return;

                _lDeleted = value;
                OnPropertyChanged();
            }
        }

        private DateTime? _dTimeStamp;

        public DateTime? dTimeStamp
        {
            get { return _dTimeStamp; }
            set
            {
                // Null-aware comparison; two null timestamps are equal, while null against a value
                // or two different values raise the event.
                if (Nullable.Equals(_dTimeStamp, value))
                    return;

                _dTimeStamp = value;
                OnPropertyChanged();
            }
        }

        private string _tTimeZone;

        public string tTimeZone
        {
            get { return _tTimeZone; }
            set
            {
                if (String.Equals(value, _tTimeZone, StringComparison.Ordinal))
                    return;

                _tTimeZone = value;
                OnPropertyChanged();
            }
        }

        private string _tApexSiteID;

        /// <summary>
        /// Plain text identifier compared ordinally, so case changes count.
        /// </summary>
        public string tApexSiteID
        {
            get { return _tApexSiteID; }
            set
            {
                if (String.Equals(value, _tApexSiteID, StringComparison.Ordinal))
                    return;

                _tApexSiteID = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Assigned only in the constructor; the property has no setter, so callers change what it
        /// holds but can never swap the collection.
        /// </summary>
        private ICollection<ClosedOrder> _ClosedOrders;

        /// <summary>
        /// Adding or removing items raises no PropertyChanged here, because only the property
        /// reference would be announced and it never changes.
        /// </summary>
        public virtual ICollection<ClosedOrder> ClosedOrders
        {
            get { return _ClosedOrders; }
        }

        private ICollection<OutletPickupArea> _OutletPickupAreas;

        /// <summary>
        /// Backed by a HashSet, so adding an item that equals one already present, by the element
        /// type's Equals and GetHashCode, leaves the set unchanged.
        /// </summary>
        public virtual ICollection<OutletPickupArea> OutletPickupAreas
        {
            get { return _OutletPickupAreas; }
        }

        private WebOutletParameter _WebOutletParameter;

        public virtual WebOutletParameter WebOutletParameter
        {
            get { return _WebOutletParameter; }
            set
            {
                // object.Equals handles null on either side, so assigning null when the value is
                // already null raises nothing.
                if (object.Equals(_WebOutletParameter, value))
                    return;

                _WebOutletParameter = value;
                OnPropertyChanged();
            }
        }

        private OutletGroupLevel2 _OutletGroupLevel2;

        /// <summary>
        /// Virtual navigation reference with the same null-aware equality check as
        /// WebOutletParameter.
        /// </summary>
        public virtual OutletGroupLevel2 OutletGroupLevel2
        {
            get { return _OutletGroupLevel2; }
            set
            {
                if (object.Equals(_OutletGroupLevel2, value))
                    return;

                _OutletGroupLevel2 = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Protected, so derived types can announce names themselves, as the address setters do for
        /// the three formatted properties.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Local copy of the delegate, so the null check and the invocation use the same
            // subscriber list.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
