/*
 * Event arguments carrying one read-only value of type T.
 */
using System;

namespace tzguv
{
	internal class mgdrp<T> : EventArgs
	{
		private readonly T value;

		public T vlrkh
		{
			get
			{
				return value;
			}
		}

		public mgdrp(T value)
		{
			this.value = value;
		}
	}
}
