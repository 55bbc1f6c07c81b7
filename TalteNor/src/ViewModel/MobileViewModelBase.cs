/*
 * Keeps validation messages per property name, plus an observable busy flag, for view models.
 * Messages sit in a dictionary of per-name lists that the add, remove and clear methods edit,
 * raising ErrorsChanged with the name, while the query methods only read it. Lists are created
 * lazily, and HasErrors ignores empty ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;

namespace TalteNor.ViewModel
{
    public class MobileViewModelBase : ObservableObject
    {
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        bool _isBusy;

        readonly Dictionary<string, List<String>> _currentErrors;

        public bool IsBusy
        {
            get { return _isBusy; }

            // SetProperty raises PropertyChanged only when the value changes.
            set { SetProperty(ref _isBusy, value); }
        }

        public MobileViewModelBase()
        {
            _currentErrors = new Dictionary<string, List<String>>();
        }

        public String GetErrorSummary()
        {
            // Each message gets a trailing CRLF; messages "A" and "B" give "A\r\nB\r\n", and no
            // messages give an empty string.
            var result = "";
            foreach (var k in _currentErrors.Keys)
            {
                foreach (var s in _currentErrors[k])
                {
                    result += $"{s}\r\n";
                }
            }

            return result;
        }

        public IEnumerable GetErrors(string propertyName)
        {
            // A null or empty name returns the per-property lists themselves, not individual
            // messages.
            if (string.IsNullOrEmpty(propertyName))
            {
                return _currentErrors.Values;
            }

            // An unknown name gets an empty list instead of a KeyNotFoundException.
            MakeOrCreatePropertyErrorList(propertyName);
            return _currentErrors[propertyName];
        }

        public bool DoesPropertyHaveErrors(string propertyName)
        {
            return _currentErrors.Where(c => c.Key == propertyName && c.Value.Count > 0).Any();
        }

        public bool HasErrors => _currentErrors.Count(c => c.Value.Count > 0) > 0;

        void FireErrorsChanged(string property)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(property));
        }

        public void ClearAllErrors()
        {
            // Drops every list without raising ErrorsChanged.
            _currentErrors.Clear();
        }

        public void ClearErrorFromProperty(string property)
        {
            MakeOrCreatePropertyErrorList(property);
            _currentErrors[property].Clear();
            FireErrorsChanged(property);
        }

        public void AddErrorForProperty(string property, string error)
        {
            // Removing first keeps a message from appearing twice for one property.
            RemoveErrorForProperty(property, error);

            MakeOrCreatePropertyErrorList(property);
            _currentErrors[property].Add(error);
            FireErrorsChanged(property);
        }

        public void RemoveErrorForProperty(string property, string error)
        {
            try
            {
                // An unknown property throws KeyNotFoundException, which is swallowed; the event
                // still fires.
                _currentErrors[property].Remove(error);
            }
            catch (Exception)
            { }
            FireErrorsChanged(property);
        }

        void MakeOrCreatePropertyErrorList(string propertyName)
        {
            if (!_currentErrors.ContainsKey(propertyName))
            {
                _currentErrors[propertyName] = new List<string>();
            }
        }
        
        /// <summary>
        /// Empty hook that subclasses may override.
        /// </summary>
        public virtual void Cleanup()
        {
            
        }
       
    }
}
