using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GalaSoft.MvvmLight.Command
{
    /// <summary>
    /// An generic implementation of async ICommand interface.
    /// </summary>
    /// <typeparam name="T">Type of the Command parameter</typeparam>
    public class AsyncRelayCommand<T> : ICommand
    {
        /// <summary>
        /// Both fields are set once in the constructor, and _canExecute is never null afterwards.
        /// </summary>
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;
        /// <summary>
        /// True while the awaited delegate is running, so CanExecute returns false and a second tap
        /// cannot start an overlapping run.
        /// </summary>
        private bool _isRunning = false;

        public AsyncRelayCommand(Func<T, Task> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            // A missing predicate is replaced with one that always allows execution, so CanExecute
            // has no null check.
            _canExecute = canExecute ?? (x => true);
        }

        public void RaiseCanExecuteChange()
        {
            // raise can execute changed on demand
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The parameter is cast to T without a check, so a wrongly typed parameter throws
        /// InvalidCastException here.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            // can't execute if is already running or canExecute returns false
            return !_isRunning && _canExecute((T)parameter);
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// This is async void because ICommand.Execute returns void, so an exception from the
        /// delegate cannot be observed by the caller.
        /// </summary>
        public async void Execute(object parameter)
        {
            // The flag is set before the change is raised so that listeners see CanExecute return
            // false.
            _isRunning = true;
            try
            {
                // update the current state to know about currently running command
                RaiseCanExecuteChange();

                await _execute((T)parameter);
            }
            finally
            {
                // This runs in finally, so a failed task still re-enables the command.
                _isRunning = false;
                // update the current state to know about command finish either success or fail state
                RaiseCanExecuteChange();
            }
        }
    }

    /// <summary>
    /// This is the parameterless form, and the command parameter is ignored.
    /// </summary>
    public class AsyncRelayCommand : ICommand
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;
        private bool _isRunning = false;

        public AsyncRelayCommand(Func<Task> execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute ?? (() => true);
        }

        public void RaiseCanExecuteChange()
        {
            // raise can execute changed on demand
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool CanExecute(object parameter)
        {
            // can't execute if is already running or canExecute returns false
            return !_isRunning && _canExecute();
        }

        public event EventHandler CanExecuteChanged;

        public async void Execute(object parameter)
        {
            _isRunning = true;
            try
            {
                // update the current state to know about currently running command
                RaiseCanExecuteChange();

                await _execute();
            }
            finally
            {
                _isRunning = false;
                // update the current state to know about command finish either success or fail state
                RaiseCanExecuteChange();
            }
        }
    }
}
