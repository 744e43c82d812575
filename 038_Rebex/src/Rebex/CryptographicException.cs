namespace Rebex
{
	/// <summary>
	/// The exception that is thrown for common Rebex Cryptography errors.
	/// </summary>
	internal class CryptographicException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CryptographicException" /> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public CryptographicException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CryptographicException" /> class with a specified error message
		/// and inner exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="inner">The exception that caused the current exception.</param>
		public CryptographicException(string message, System.Exception inner) : base(message, inner)
		{
		}
	}
}
