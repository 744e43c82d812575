namespace Rebex.Net.Tls13
{
	using System;

	/// <summary>
	/// The exception that is thrown when a TLS 1.3 message is well formed but its content is not allowed.
	/// </summary>
	[Serializable]
	internal class Tls13SemanticException : Tls13Exception
	{
		public Tls13SemanticException(string message) : base(message)
		{
		}

		public Tls13SemanticException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
