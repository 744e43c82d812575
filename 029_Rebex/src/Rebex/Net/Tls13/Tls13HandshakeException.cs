namespace Rebex.Net.Tls13
{
	using System;

	/// <summary>
	/// The exception that is thrown when the TLS 1.3 handshake fails.
	/// </summary>
	[Serializable]
	internal class Tls13HandshakeException : Tls13Exception
	{
		public Tls13HandshakeException(string message) : base(message)
		{
		}

		public Tls13HandshakeException(string message, Exception innerException) : base(message, innerException)
		{
		}

		public Tls13HandshakeException(string message, AlertProtocol.Alert alert) : base(message, null, alert)
		{
		}
	}
}
