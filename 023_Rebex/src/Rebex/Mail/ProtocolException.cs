/*
 * An internal exception type whose constructors pass an optional message and inner exception to
 * Exception.
 */
using System;

namespace Rebex.Mail
{
	internal class ProtocolException : Exception
	{
		public ProtocolException()
		{
		}

		public ProtocolException(string msg)
			: base(msg)
		{
		}

		public ProtocolException(string msg, Exception innerException)
			: base(msg, innerException)
		{
		}
	}
}
