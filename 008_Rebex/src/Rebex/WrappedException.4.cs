using System;

namespace Rebex
{
	/// <summary>
	/// Exception that wraps another exception.
	/// </summary>
	internal class WrappedException : Exception
	{
		/// <summary>
		/// Initializes a new instance of WrappedException using the message of the specified exception.
		/// </summary>
		/// <param name="exception">
		/// The exception to wrap.
		/// </param>
		public WrappedException(Exception exception) : this(exception.Message, exception)
		{
		}

		/// <summary>
		/// Initializes a new instance of WrappedException using the specified message string.
		/// </summary>
		/// <param name="message">
		/// The descriptive message.
		/// </param>
		/// <param name="exception">
		/// The exception to wrap.
		/// </param>
		public WrappedException(string message, Exception exception) : base(message, exception)
		{
		}
	}
}
