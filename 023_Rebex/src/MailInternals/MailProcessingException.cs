/*
 * An internal exception type that forwards each constructor's arguments to Exception.
 */
using System;

namespace MailInternals {
	internal class MailProcessingException : Exception
	{
		public MailProcessingException() : base()
		{
		}

		public MailProcessingException(string message) : base(message)
		{
		}

		/// <summary>
		/// Keeps the underlying cause available through InnerException.
		/// </summary>
		public MailProcessingException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
