/*
 * An ICommand that starts an async delegate without waiting for it, and reports CanExecute false
 * while that delegate's task is pending, so repeated clicks cannot start overlapping runs.
 */
using System;
using System.Threading.Tasks;

namespace StepSetRunner.Model
{
    /// <summary>
    /// Executeがasync
    /// </summary>
    public class AsyncDelegateCommand : Command
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;

        private bool _isExecuting;
        public override bool IsExecuting => _isExecuting;

        public AsyncDelegateCommand(Func<Task> execute, Func<bool> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
        }
        public AsyncDelegateCommand(Func<Task> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public override bool CanExecute(object parameter)
        {
            // With no canExecute delegate, only the running state decides.
            return !IsExecuting && (_canExecute?.Invoke() ?? true);
        }

        public override void Execute(object parameter)
        {
            if (!CanExecute(parameter)) return;

            ExecuteInternal();
        }

        /// <summary>
        /// This is async void, so Execute returns at the first await. If _execute throws, the
        /// finally block still clears the flag, and the exception is then rethrown on the captured
        /// synchronization context rather than to the caller.
        /// </summary>
        private async void ExecuteInternal()
        {
            // The flag is set before the notifications, so handlers that query CanExecute already
            // see false.
            _isExecuting = true;
            try
            {
                OnPropertyChanged(nameof(IsExecuting));
                RaiseCanExecuteChanged();
                await _execute();
            }
            finally
            {
                _isExecuting = false;
                OnPropertyChanged(nameof(IsExecuting));
                RaiseCanExecuteChanged();
            }
        }
    }
}
