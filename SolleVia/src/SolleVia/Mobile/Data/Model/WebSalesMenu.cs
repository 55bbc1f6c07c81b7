/*
 * A bindable menu record whose setters store a new value and raise PropertyChanged only when it
 * differs from the stored one, so bound views refresh once per real change. The class is marked
 * for TypeScript generation with TypeLite, and IgnoreProperty leaves IsSelected out of that
 * output. The three child collections are created once in the constructor and are then filled in
 * place, since their properties have no setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TypeLite;



namespace SolleVia.Mobile.Data.Model
{
    [TsClass]
    public class WebSalesMenu : INotifyPropertyChanged
    {
        [IgnoreProperty]
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // This guard skips the event when the value is unchanged, so setting true twice in
                // a row raises only one notification.
                if (_isSelected == value)
                    return;

                _isSelected = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        /// <summary>
        /// This is null while nothing is subscribed, and OnPropertyChanged checks for that before
        /// raising it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The collection properties are get-only, so the sets must be created here. After
        /// construction they are never null. A HashSet ignores an added item that it already
        /// considers equal to one it holds.
        /// </summary>
        public WebSalesMenu()
        {
            this.OnlineWebSalesMenuTimes = new HashSet<OnlineWebSalesMenuTime>();
            this.WebSalesMenuItems = new HashSet<WebSalesMenuItem>();
            this.OnlineWebReward = new HashSet<OnlineWebReward>();
        }
    
        public int nlMenuCode
        {
            get => _nlMenuCode;
            set
            {
                if (_nlMenuCode == value)
                    return;
                _nlMenuCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(nlMenuCode)));
            }
        }

        public string tMenuDescription
        {
            get => _tMenuDescription;
            set
            {
                // The ordinal comparison is case-sensitive, so changing "Menu" to "menu" counts as
                // a change and raises the event. Setting null when the value is already null
                // raises nothing. The other string setters follow the same rule.
                if (string.Equals(_tMenuDescription, value, StringComparison.Ordinal))
                    return;
                _tMenuDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(tMenuDescription)));
            }
        }

        public bool lDeleted
        {
            get => _lDeleted;
            set
            {
                if (_lDeleted == value)
                    return;
                _lDeleted = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(lDeleted)));
            }
        }

        public int nlOrder
        {
            get => _nlOrder;
            set
            {
                if (_nlOrder == value)
                    return;
                _nlOrder = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(nlOrder)));
            }
        }
        public int nlOutletCode
        {
            get => _nlOutletCode;
            set
            {
                if (_nlOutletCode == value)
                    return;
                _nlOutletCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(nlOutletCode)));
            }
        }

        public string tImageName
        {
            get => _tImageName;
            set
            {
                if (string.Equals(_tImageName, value, StringComparison.Ordinal))
                    return;
                _tImageName = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(tImageName)));
            }
        }

        public int nlMenuTypeCode
        {
            get => _nlMenuTypeCode;
            set
            {
                if (_nlMenuTypeCode == value)
                    return;
                _nlMenuTypeCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(nlMenuTypeCode)));
            }
        }

        public string tMenuMessage
        {
            get => _tMenuMessage;
            set
            {
                if (string.Equals(_tMenuMessage, value, StringComparison.Ordinal))
                    return;
                _tMenuMessage = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(tMenuMessage)));
            }
        }

        public bool lSubMenu
        {
            get => _lSubMenu;
            set
            {
                if (_lSubMenu == value)
                    return;
                _lSubMenu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(lSubMenu)));
            }
        }
        public string tHeaderImage
        {
            get => _tHeaderImage;
            set
            {
                if (string.Equals(_tHeaderImage, value, StringComparison.Ordinal))
                    return;
                _tHeaderImage = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(tHeaderImage)));
            }
        }

        public string tFooterText
        {
            get => _tFooterText;
            set
            {
                if (string.Equals(_tFooterText, value, StringComparison.Ordinal))
                    return;
                _tFooterText = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(tFooterText)));
            }
        }

        /// <summary>
        /// Adding to or removing from these collections raises no PropertyChanged, because only the
        /// setters below and above call OnPropertyChanged. Callers change their contents in place,
        /// since the references cannot be replaced.
        /// </summary>
        public virtual ICollection<OnlineWebSalesMenuTime> OnlineWebSalesMenuTimes { get; }
        public virtual ICollection<WebSalesMenuItem> WebSalesMenuItems { get; }


        public virtual WebSalesMenuLinking WebSalesMenuLinking
        {
            get => _webSalesMenuLinking;
            set
            {
                // The static Equals treats two nulls as equal and a null against a non-null as
                // different. Otherwise it uses the linking type's own Equals, which is reference
                // equality unless that type overrides it.
                if (Equals(_webSalesMenuLinking, value))
                    return;

                _webSalesMenuLinking = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WebSalesMenuLinking)));
            }
        }

        /// <summary>
        /// Like the other two collections, this set is created by the constructor and cannot be
        /// replaced, only changed in place.
        /// </summary>
        public virtual ICollection<OnlineWebReward> OnlineWebReward { get; }

        #region Fields

        /// <summary>
        /// These backing fields start at false, 0 or null on a new instance, and no event is raised
        /// for those starting values.
        /// </summary>
        private bool _isSelected;
        private int _nlMenuCode;
        private string _tMenuDescription;
        private bool _lDeleted;
        private int _nlOrder;
        private int _nlOutletCode;
        private string _tImageName;
        private int _nlMenuTypeCode;
        private string _tMenuMessage;
        private bool _lSubMenu;
        private string _tHeaderImage;
        private string _tFooterText;

        private WebSalesMenuLinking _webSalesMenuLinking;
        #endregion

        #region Methods

        [global::System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "3.4.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(global::System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local first means a subscriber that unsubscribes on another
            // thread between the check and the call cannot cause a null invocation.
            var _local = PropertyChanged;
            if (_local is object)
            {
                _local(this, eventArgs);
            }
        }


        #endregion
    }
}
