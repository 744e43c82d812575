namespace draralor
{
	using System;

	/// <summary>
	/// Event arguments carrying a value that can be replaced.
	/// </summary>
	/// <typeparam name="T">Type of the value.</typeparam>
	internal class knoka<T> : EventArgs
	{
		/// <summary>
		/// Backing field for <see cref="Value" />.
		/// </summary>
		private T value;

		/// <summary>
		/// Backing field for <see cref="IsChanged" />.
		/// </summary>
		private bool isChanged;

		/// <summary>
		/// Creates an instance of <see cref="knoka{T}" />.
		/// </summary>
		/// <param name="value">Initial value.</param>
		public knoka(T value)
		{
			// Assigns the field directly rather than through Value, so a new instance reports no
			// change.
			this.value = value;
			this.IsChanged = false;
		}

		/// <summary>
		/// Gets whether the value has been changed.
		/// </summary>
		public bool IsChanged
		{
			get
			{
				return this.isChanged;
			}

			private set
			{
				this.isChanged = value;
			}
		}

		/// <summary>
		/// Gets or sets the value. Setting the value marks it as changed.
		/// </summary>
		public T Value
		{
			get
			{
				return this.value;
			}

			set
			{
				this.value = value;
				// Any assignment counts as a change, even when the same value is assigned again.
				this.MarkChanged();
			}
		}

		/// <summary>
		/// Marks the value as changed.
		/// </summary>
		public virtual void MarkChanged()
		{
			// Virtual, so a subclass can react each time the value is replaced.
			this.IsChanged = true;
		}
	}
}
