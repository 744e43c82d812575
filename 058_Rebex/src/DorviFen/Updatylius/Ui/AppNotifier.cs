using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace DorviFen.Updatylius.Ui
{
    /// <summary>
    /// Base for bindable types; PropertyChanged is raised only through OnPropertyChanged, so
    /// subclasses route their property setters through SetProperty.
    /// </summary>
    public abstract class AppNotifier : INotifyPropertyChanged
    {
        // This method is called by the Set accessor of each property.  
        // The CallerMemberName attribute that is applied to the optional propertyName  
        // parameter causes the property name of the caller to be substituted as an argument.  
#pragma warning disable CA1030 // Use events where appropriate
        [SuppressMessage("InfoCode", "VSTHRD012:Provide JoinableTaskFactory where allowed")]
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
#pragma warning restore CA1030 // Use events where appropriate
        /// <summary>
        /// Returns true only when the value actually changed. The caller's member name becomes the
        /// property name, so call it from inside the property setter.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T newValue, [CallerMemberName] string? propertyName = null)
        {
            // Don't call OnPropertyChanged if the value has not changed
#pragma warning disable IDE0011 // Run Code Style Analysis
            if (EqualityComparer<T>.Default.Equals(field, newValue)) return false;
#pragma warning restore IDE0011 // Run Code Style Analysis

            // The field is assigned before the event is raised, so handlers that read the property
            // see the new value.
            field = newValue;
            OnPropertyChanged(propertyName);
            return true;
        }

        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
