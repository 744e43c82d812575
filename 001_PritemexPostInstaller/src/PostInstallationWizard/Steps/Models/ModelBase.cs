/*
 * Base class for wizard step models. Setters go through SetField, which raises PropertyChanged
 * only when the value really changes. The two dialog helpers give Validate methods a uniform way
 * to report problems.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace PritemexPostInstaller.PostInstallationWizard.Steps.Models;


public abstract class ModelBase : INotifyPropertyChanged
{
    protected ModelBase()
    {
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        field = value;
        OnPropertyChanged(propertyName);

        return true;
    }

    /// <summary>
    /// Always returns false, so callers can write return ShowError(...).
    /// </summary>
    protected static bool ShowError(string caption)
    {
        MessageBox.Show(caption, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        return false;
    }

    /// <summary>
    /// Returns true only when the user clicks OK to continue despite the warning; Cancel gives
    /// false.
    /// </summary>
    protected static bool ShowSoftError(string caption)
        => MessageBox.Show(caption + " Do you wish to continue?", "Error", MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.OK;
}
