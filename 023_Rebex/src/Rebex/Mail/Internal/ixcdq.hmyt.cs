/*
 * Defines an internal mail exception whose constructors only pass a message and inner exception to
 * Exception.
 */
using System;

namespace Rebex.Mail.Internal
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
		/// Keeps the underlying cause available through InnerException.
		/// </summary>
		public InternalMailException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
