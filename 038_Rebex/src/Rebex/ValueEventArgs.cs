#nullable disable
using System;

namespace Rebex
{
	/// <summary>
	/// [For internal use only. Do not use this type directly.]
	/// Provides data for an event that reports a new value.
	/// </summary>
	/// <typeparam name="T">The type of the changed value.</typeparam>
	internal class ValueEventArgs<T> : EventArgs
	{
		/// <summary>
		/// Readonly, so the value cannot change after construction and every handler given this
		/// instance sees the same value.
		/// </summary>
		private readonly T value;

		/// <summary>
		/// Returns the new value.
		/// </summary>
		public T Value
		{
			get { return value; }
		}

		/// <summary>
		/// Initializes a new instance of the <b>ValueEventArgs</b> class with the specified value.
		/// </summary>
		/// <param name="value">The new value.</param>
		public ValueEventArgs(T value)
		{
			this.value = value;
		}
	}
}
