using System;

namespace Rebex
{
	/// <summary>
	/// Wraps an original exception.
	/// </summary>
	internal class ContextualException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ContextualException"/> class
		/// using the message of the original exception.
		/// </summary>
		/// <param name="inner">The original exception.</param>
		public ContextualException(Exception inner) :
			this(inner.Message, inner)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="ContextualException"/> class with a message
		/// and the original exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="inner">The original exception.</param>
		public ContextualException(string message, Exception inner) :
			base(message, inner)
		{ }
	}
}
