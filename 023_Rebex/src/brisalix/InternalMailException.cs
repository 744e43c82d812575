/*
 * Internal exception type that only passes its message and any inner exception to Exception.
 */
using System;

namespace brisalix
{
	internal class InternalMailException : Exception
	{
		public InternalMailException() { }
		public InternalMailException(string message) : base(message) { }
		/// <summary>
		/// The wrapped exception stays available as InnerException.
		/// </summary>
		public InternalMailException(string message, Exception innerException) : base(message, innerException) { }
	}
}
