/*
 * Exception that wraps another, copying its message unless one is given.
 */
using System;

namespace Rebex.Runtime
{
	class WrappedException : Exception
	{
		/// <summary>
		/// A null inner throws NullReferenceException when its Message is read.
		/// </summary>
		public WrappedException(Exception inner) : this(inner.Message, inner)
		{
		}

		public WrappedException(String message, Exception inner) : base(message, inner)
		{
		}
	}
}
