/*
 * Base class for change notification: SetProperty assigns a backing field and raises
 * PropertyChanged only when the default equality comparer finds the value differs.
 */
namespace przdo;

using System.Collections.Generic;
using System.ComponentModel;

public abstract class ObservableObject: INotifyPropertyChanged
{
	public event PropertyChangedEventHandler? PropertyChanged;

	protected virtual void OnPropertyChanged(
		[System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	/// <summary>
	/// Returns false and raises nothing when the values are equal. CallerMemberName supplies the
	/// calling property's name.
	/// </summary>
	protected bool SetProperty<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null)
	{
		if (EqualityComparer<T>.Default.Equals(field, value))
			return false;

		field = value;
		OnPropertyChanged(propertyName);
		return true;
	}
}
