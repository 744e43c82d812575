/*
 * Wraps another exception as its inner exception, copying its message unless one is given.
 */
using System;

namespace Internal
{
	class WrappedException : Exception
	{
		/// <summary>
		/// A null inner throws NullReferenceException when its Message is read.
		/// </summary>
		public WrappedException(Exception inner)
			: this(inner.Message, inner)
		{
		}

		public WrappedException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
