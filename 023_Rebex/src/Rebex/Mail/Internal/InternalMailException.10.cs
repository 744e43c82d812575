/*
 * Exception subclass with no added state; each constructor passes its arguments unchanged to the
 * matching Exception constructor.
 */
using Rebex.Mail;
using System;


namespace Rebex.Mail.Internal
{
	internal class InternalMailException : Exception
	{
		public InternalMailException() { }

		public InternalMailException(String message)
			: base(message) { }

		public InternalMailException(String message, Exception innerException)
			: base(message, innerException) { }
	}
}
