namespace Rebex.Common
{
	/// <summary>
	/// Represents the exception that is thrown when a parsing encounters wrong format.
	/// </summary>
	internal class ParsingFormatException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the <c>Exception</c> class.
		/// </summary>
		public ParsingFormatException()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <c>Exception</c> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public ParsingFormatException( string message )
			: base( message )
		{
		}
		/// <summary>
		/// Initializes a new instance of the <c>Exception</c> class with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the <paramref name="innerException"/> parameter is not null, the current exception is raised in a catch block that handles the inner exception.</param>
		public ParsingFormatException( string message, System.Exception innerException )
			: base( message, innerException )
		{
		}
	}
}
