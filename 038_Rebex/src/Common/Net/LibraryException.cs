/*
 * Wraps exceptions in one internal library exception type, keeping the original as the inner
 * exception.
 */
using System;

namespace Common.Net
{
	/// <summary>
	/// General exception for library.
	/// </summary>
	internal class LibraryException : Exception
	{
		/// <summary>
		/// Reuses the inner exception's message, so a null inner throws NullReferenceException.
		/// </summary>
		public LibraryException(Exception inner)
			: this(inner.Message, inner)
		{
		}

		public LibraryException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
