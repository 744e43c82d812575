/*
 * Defines an internal mail exception whose three constructors simply forward any message and inner
 * exception to Exception.
 */
using System;

namespace Rebex.Mail.Internal
{
	internal class InternalMailException : Exception
	{
		public InternalMailException()
		{
		}

		public InternalMailException(string message) : base(message)
		{
		}

		public InternalMailException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
