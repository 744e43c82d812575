using System;

namespace Rebex
{
	/// <summary>
	/// Thrown when an unexpected error occurs in the library.
	/// </summary>
	internal class FatalException : Exception
	{
		/// <summary>
		/// Creates fatal exception that wraps internal exception.
		/// </summary>
		public FatalException(Exception ex)
			: this(ex.Message, ex)
		{
		}

		/// <summary>
		/// Creates fatal exception with specified message and internal exception.
		/// </summary>
		public FatalException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
