using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SequenceRunner.UI
{
    /// <summary>
    /// A base class for objects of which the properties must be observable.
    /// </summary>
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Event raised when a property on this object has a new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Indicates whether the object should throw an exception when RaisePropertyChanged is called with an invalid property name.
        /// This allows to detect a certain class of WPF binding errors at design time.
        /// </summary>
        /// <remarks>This property is only used in DEBUG mode.</remarks>
        protected virtual bool ThrowOnInvalidPropertyName
        {
            // Nothing in this class assigns the private setter, so this stays false unless a
            // subclass overrides the getter.
            get;
            private set;
        }


        /// <summary>
        /// Verifies if a property name exists on this ViewModel.
        /// This method can be called before the property is used, for instance before calling RaisePropertyChanged.
        /// It avoids errors when a property name is changed but some places are missed.
        /// </summary>
        /// <param name="propertyName">The name of the property to check.</param>
        /// <remarks>This method is only active in DEBUG mode.</remarks>
        [Conditional("DEBUG"), DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // Null or empty names are not checked, because WPF treats an empty property name as
            // meaning that all properties changed.
            if (String.IsNullOrEmpty(propertyName)) return;

            // Verify that the property name matches a real, public, instance property on this ViewModel.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = "Invalid property name: " + propertyName;
                // This throws only when a subclass opts in. Otherwise Debug.Fail shows an
                // assertion and execution carries on.
                if (ThrowOnInvalidPropertyName) throw new ArgumentException(msg);
                Debug.Fail(msg);
            }
        }

        /// <summary>
        /// Sets the property and notifies the PropertyChanged event handlers.
        /// </summary>
        /// <typeparam name="T">Generic type of field.</typeparam>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="field">The field reference.</param>
        /// <param name="value">The new value.</param>
        /// <returns>True if the property changed.</returns>
        protected bool SetProperty<T>(string propertyName, ref T field, T value)
        {
            // Object.Equals copes with null on either side. An equal value raises no event, so
            // assigning the same value twice notifies listeners only once.
            if (!Object.Equals(field, value))
            {
                field = value;
                // The field is written before the event is raised, so handlers that read the
                // property see the new value.
                RaisePropertyChanged(propertyName);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Notify listeners of a property change.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // The Conditional attribute removes this call from release builds.
            VerifyPropertyName(propertyName);

            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
