// Written from its callers (029's FtpException derives from it; its readable form stands nowhere, the hidden-name
// ypucw copy is left out): the base of the clients' session errors, with the constructors they call.
using System;

namespace Rebex.Net
{
	/// <summary>
	/// An error of a network session (the base of each client's exception).
	/// </summary>
	public class NetworkSessionException : Exception
	{
		public NetworkSessionException()
		{
		}

		public NetworkSessionException(string message) : base(message)
		{
		}

		public NetworkSessionException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected NetworkSessionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
