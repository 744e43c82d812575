/*
 * Exception subclass whose constructors pass any message and inner exception unchanged to
 * Exception.
 */
using System;

namespace Rebex.Common
{
	class LibraryException : Exception
	{
		public LibraryException(String message)
			: base(message)
		{
		}


		/// <summary>
		/// Sets no message, so Exception supplies its default text.
		/// </summary>
		public LibraryException()
		{
		}


		public LibraryException(String message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
