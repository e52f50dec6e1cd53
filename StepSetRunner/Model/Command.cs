/*
 * Abstract base combining ICommand with property-change notification. Subclasses raise
 * CanExecuteChanged and PropertyChanged, for example for IsExecuting, whenever their state
 * changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace StepSetRunner.Model
{
    public abstract class Command : ICommand, INotifyPropertyChanged
    {
        public abstract bool IsExecuting { get; }

        public abstract bool CanExecute(object parameter);

        public abstract void Execute(object parameter);

        /// <summary>
        /// Call this after changing anything CanExecute reads, so bound controls query it again.
        /// </summary>
        public virtual void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, System.EventArgs.Empty);
        }

        public event System.EventHandler CanExecuteChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
