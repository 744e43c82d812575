using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Event data carrying a value which handlers may replace.
	/// </summary>
	/// <typeparam name="T">Type of the value.</typeparam>
	internal class ValueEventArgs<T> : EventArgs
	{
		private T _value;
		private bool _isChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="ValueEventArgs{T}"/> class.
		/// </summary>
		/// <param name="value">The initial value.</param>
		public ValueEventArgs(T value)
		{
			_value = value;
			// A new instance starts unchanged even though a value was given.
			IsChanged = false;
		}

		/// <summary>
		/// Gets a value indicating whether the value was changed.
		/// </summary>
		public bool IsChanged
		{
			get { return _isChanged; }
			private set { _isChanged = value; }
		}

		/// <summary>
		/// Gets or sets the value. Setting marks the value as changed.
		/// </summary>
		public T Value
		{
			get { return _value; }

			set
			{
				// Setting marks the value as changed even when the new value equals the old one.
				_value = value;
				MarkChanged();
			}
		}

		/// <summary>
		/// Marks the value as changed.
		/// </summary>
		public virtual void MarkChanged()
		{
			IsChanged = true;
		}
	}
}
