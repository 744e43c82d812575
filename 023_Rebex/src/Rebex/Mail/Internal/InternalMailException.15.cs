/*
 * Defines an internal exception type whose three constructors pass their message and inner
 * exception straight to Exception.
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

		public InternalMailException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
