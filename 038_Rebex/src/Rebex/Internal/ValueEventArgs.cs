/*
 * Event arguments carrying one value of type T, set once and read-only.
 */
using System;

namespace Rebex.Internal
{
	internal class ValueEventArgs<T> : EventArgs
	{
		private readonly T value;

		public T Value
		{
			get
			{
				return this.value;
			}
		}
		public ValueEventArgs(T value)
		{
			this.value = value;
		}
	}
}
