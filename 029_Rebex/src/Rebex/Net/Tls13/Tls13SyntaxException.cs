namespace Rebex.Net.Tls13
{
	using System;

	/// <summary>
	/// The exception that is thrown when a TLS 1.3 message or field cannot be parsed.
	/// </summary>
	[Serializable]
	internal class Tls13SyntaxException : Tls13Exception
	{
		public Tls13SyntaxException(string message) : base(message)
		{
		}

		public Tls13SyntaxException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
