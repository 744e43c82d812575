/*
 * Two internal exception types that add no members; each constructor only passes its message and
 * optional inner exception to System.Exception.
 */
using System;

namespace InternalErrors
{
	class PrimaryException : System.Exception
	{
		public PrimaryException(string message) : base(message) { }
		public PrimaryException(string message, System.Exception innerException) : base(message, innerException) { }
	}
	class SecondaryException : System.Exception
	{
		public SecondaryException(string message) : base(message) { }
		public SecondaryException(string message, System.Exception innerException) : base(message, innerException) { }
	}
}
