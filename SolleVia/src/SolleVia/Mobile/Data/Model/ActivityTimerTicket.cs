using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using TypeLite;
using SolleVia.Mobile.Data.Model.Client;

namespace SolleVia.Mobile.Data.Model
{
    [TypeLite.TsClass]
    public class ActivityTimerTicket : INotifyPropertyChanged
    {
        private int _ActivityTimerTicketCode;
public int nlActivityTimerTicketCode
{
    get { return _ActivityTimerTicketCode; }
    set
        {
            if (_ActivityTimerTicketCode == value)
                return;
        _ActivityTimerTicketCode = value;
        RaisePropertyChanged(PropertyChangedEventArgsCache.nlActivityTimerTicketCode);
    }
}
        private int _ActivityTimerCode;
public int nlActivityTimerCode
{
    get { return _ActivityTimerCode; }
    set
        {
            if (_ActivityTimerCode == value)
                return;
        _ActivityTimerCode = value;
        RaisePropertyChanged(PropertyChangedEventArgsCache.nlActivityTimerCode);
    }
}
        private DateTime _TradingDate;
public DateTime dTradingDate
{
    get { return _TradingDate; }
    set
        {
            if (_TradingDate.Equals(value))
                return;
        _TradingDate = value;
        RaisePropertyChanged(PropertyChangedEventArgsCache.dTradingDate);
    }
}
        private DateTime _CreatedDate;
public DateTime dCreatedDate
{
    get { return _CreatedDate; }
    set
        {
            if (_CreatedDate.Equals(value))
                return;
        _CreatedDate = value;
        RaisePropertyChanged(PropertyChangedEventArgsCache.dCreatedDate);
    }
}
        private DateTime? _ClosedDate;
public DateTime? dClosedDate
{
    get { return _ClosedDate; }
    set
        {
            if (_ClosedDate.Equals(value))
                return;
        _ClosedDate = value;
        RaisePropertyChanged(PropertyChangedEventArgsCache.dClosedDate);
    }
}
        private int? _EmployeeCode;
public int? nlEmployeeCode
{
    get { return _EmployeeCode; }
    set
        {
            if (_EmployeeCode.Equals(value))
                return;
        _EmployeeCode = value;
        RaisePropertyChanged(PropertyChangedEventArgsCache.nlEmployeeCode);
    }
}
        private string _ClosedTerminalNumber;
public string tClosedTerminalNumber
{
    get { return _ClosedTerminalNumber; }
    set
        {
            if (string.Equals(_ClosedTerminalNumber, value, StringComparison.Ordinal))
                return;
        _ClosedTerminalNumber = value;
        RaisePropertyChanged(PropertyChangedEventArgsCache.tClosedTerminalNumber);
    }
}
        private ActivityTimer _ActivityTimer;
public virtual ActivityTimer ActivityTimer
{
    get { return _ActivityTimer; }
    set
        {
            if (object.Equals(_ActivityTimer, value))
                return;
        _ActivityTimer = value;
        RaisePropertyChanged(PropertyChangedEventArgsCache.ActivityTimer);
    }
}

        public event PropertyChangedEventHandler PropertyChanged;

        #region GenericPropertyChanged
        [GeneratedCode("PropertyChanged.Fody", "3.4.0.0")]
        [DebuggerNonUserCode]
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        #endregion
    }
}
