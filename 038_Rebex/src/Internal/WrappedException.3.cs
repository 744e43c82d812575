/*
 * Wraps another exception as the inner exception, under its own or a given message.
 */
using System;

namespace Internal
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// Copies the wrapped exception's message, so a null argument throws
		/// NullReferenceException.
		/// </summary>
		public WrappedException(Exception exception) : this(exception.Message, exception)
		{
		}

		public WrappedException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
