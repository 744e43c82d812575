/*
 * Internal exception type whose constructors pass the message and inner exception straight to
 * Exception.
 */
using System;

namespace MailInternals
{
	internal class InternalMailException : Exception
	{
		public InternalMailException()
		{
		}

		public InternalMailException(string message)
		: base(message)
		{
		}

		/// <summary>
		/// Keeps the causing failure available through InnerException.
		/// </summary>
		public InternalMailException(string message, Exception innerException)
		: base(message, innerException)
		{
		}
	}
}
