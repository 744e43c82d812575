using System;

namespace Rebex.Common
{
	/// <summary>
	/// Indicates that the file or assembly is invalid.
	/// </summary>
	internal
class BadImageFormatException : Exception
	{
		/// <summary>
		/// Initializes the instance of the <b>BadImageFormatException</b> exception.
		/// </summary>
		public
BadImageFormatException()
		{ }


		/// <summary>
		/// Initializes the instance of the <b>BadImageFormatException</b> exception with a specified error message.
		/// </summary>
		/// <param name="message">The text of the message.</param>
		public
BadImageFormatException(String message)
		: base(message)
		{ }

		/// <summary>
		/// Initializes the instance of the <b>BadImageFormatException</b> exception with a specified error message and a reference to the inner exception
		/// that is the cause of this exception.
		/// </summary>
		/// <param name="message">The text of the message.</param>
		/// <param name="innerException">The inner exception.</param>
		public
BadImageFormatException(String message, Exception innerException)
		: base(message, innerException)
		{ }
	}
}
