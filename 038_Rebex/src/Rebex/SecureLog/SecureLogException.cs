/*
 * Internal exception type that passes an optional message and inner exception straight to
 * Exception.
 */
using System;

namespace Rebex.SecureLog
{
	internal class SecureLogException : Exception
	{
		public SecureLogException() { }
		public SecureLogException(string message) : base(message) { }
		public SecureLogException(string message, System.Exception innerException) : base(message, innerException) { }
	}
}
