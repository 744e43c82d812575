using System;

namespace ExceptionHandling
{
	/// <summary>
	/// Exception that wraps another exception.
	/// </summary>
	internal class WrappedException : Exception
	{
		// Wrap an exception, reusing its message
		public WrappedException(Exception inner)
			: this(inner.Message, inner)
		{
		}

		// Wrap an exception with a custom message
		public WrappedException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
