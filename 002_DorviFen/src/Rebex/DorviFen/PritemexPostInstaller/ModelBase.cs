using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Rebex.DorviFen.PritemexPostInstaller
{
	/// <summary>
	/// 	Base <see cref="INotifyPropertyChanged"> INotifyPropertyChanged</see> implementation. Used for notifying the UI about changes.
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		<see cref="ModelBase">ModelBase</see> class is the base class for several objects in our code. (As objects used between Model and View.)
	/// 		Expected users are Data transfer objects, Database mapping levels and similar structures.
	/// 	</para>
	/// </remarks>
	/// <seealso cref="INotifyPropertyChanged" />
	[Obfuscation(Feature = "applyToChildren")]
	public abstract class ModelBase : INotifyPropertyChanged
	{
		#region SHARED - base class plumbing for INotifyPropertyChanged
		/// <summary>
		///     Initializes a new instance of the <see cref="ModelBase">ModelBase</see> class.
		/// </summary>
		/// <exception cref="InvalidOperationException"></exception>
		protected ModelBase()
		{
			// ErrorHandler is static and must be set once at startup; any model constructed before
			// that throws InvalidOperationException.
			if (ModelBase.ErrorHandler is not null) return;
			throw new InvalidOperationException("An error handler must be assigned before models are created.");
		}

		/// <summary>
		///     Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler? PropertyChanged;
		
		/// <summary>
		///     Raise <see cref="PropertyChanged">PropertyChanged</see> event for the current or supplied property name.
		/// </summary>
		/// <param name="propertyName">Name of the property - it is implicitly taken from the compiler.</param>
		protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
		{
			// Copying the delegate through the null-conditional call means a handler that
			// unsubscribes concurrently cannot cause a NullReferenceException here.
			PropertyChanged?.Invoke(
				this,
				new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		///     Sets the provided field value to the new value and raises an <see cref="INotifyPropertyChanged.PropertyChanged">PropertyChanged</see> event.
		///     <para>
		///     If the new value is the same as the old one, no event is raised, and the method returns <c>false</c>.
		///     </para>
		/// </summary>
		/// <typeparam name="T">Generic type of the property.</typeparam>
		/// <param name="field">Reference to the property backing field.</param>
		/// <param name="newValue">Value to assign to specified field.</param>
		/// <param name="propertyName">Name of the property - it is implicitly taken from the compiler.</param>
		/// <returns>Returns <c>true</c> if the value was changed actually, <c>false</c> otherwise.</returns>
		protected bool SetProperty<T>(
            ref T field,
            T newValue,
            [CallerMemberName] string? propertyName = null)
		{
			// The default comparer is used, so for reference types without overridden equality,
			// only the same instance counts as unchanged. Assigning an equal value raises no
			// event.
			if (EqualityComparer<T>.Default.Equals(field, newValue))
			{
				return false;
			}

			// The field is written before the event fires, so handlers reading the property
			// already see the new value.
			field = newValue;

			OnPropertyChanged(propertyName);

			return true;
		}
		#endregion

		#region Application specific stuff
		/// <summary>
		/// Sets or get the static error handling strategy.
		/// </summary>
		public static qdhhk.yrgiz? ErrorHandler { get; set; }
		#endregion
	}
}
