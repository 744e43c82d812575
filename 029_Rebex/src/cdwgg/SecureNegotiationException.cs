/*
 * Represents a failed secure negotiation by forwarding a message, inner exception and pyols<kyygf>
 * alert, in any combination, to the yqtzk base constructors.
 */
using System;

namespace cdwgg
{
	internal class SecureNegotiationException : yqtzk
	{
		public SecureNegotiationException()
		{
		}

		public SecureNegotiationException(pyols<kyygf> alert) : base(alert)
		{
		}

		public SecureNegotiationException(string message) : base(message)
		{
		}

		public SecureNegotiationException(string message, pyols<kyygf> alert) : base(message, alert)
		{
		}

		public SecureNegotiationException(string message, Exception innerException, pyols<kyygf> alert) : base(message, innerException, alert)
		{
		}

		public SecureNegotiationException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Only this overload sets Status, after the base constructor has run; the other overloads
		/// never set it here.
		/// </summary>
		public SecureNegotiationException(string message, Exception innerException, Rebex.Net.NetworkSessionExceptionStatus status) : base(message, innerException)
		{
			Status = status;
		}
	}
}
