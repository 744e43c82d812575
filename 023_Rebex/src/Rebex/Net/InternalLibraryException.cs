/*
 * An internal exception type whose constructors only pass an optional message and inner exception
 * to Exception.
 */
using System;

namespace Rebex.Net
{
	internal class InternalLibraryException : Exception
	{
		public InternalLibraryException()	{}
		public InternalLibraryException(string message) : base(message) {}
		public InternalLibraryException(string message, Exception innerException) : base(message, innerException) {}
	}
}
