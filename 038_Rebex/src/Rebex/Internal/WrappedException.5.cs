/*
 * Wraps another exception as the inner exception of a new one.
 */
using System;

namespace Rebex.Internal
{
	class WrappedException : Exception
	{
		/// <summary>
		/// Reuses the wrapped exception's message as this exception's message.
		/// </summary>
		public WrappedException(Exception e) : this(e.Message, e)
		{
		}

		public WrappedException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
