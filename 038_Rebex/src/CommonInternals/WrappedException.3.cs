/*
 * Exception type that wraps another exception, keeping it as the inner exception.
 */
using System;

namespace CommonInternals
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// Copies the inner exception's message, so inner must not be null.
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
