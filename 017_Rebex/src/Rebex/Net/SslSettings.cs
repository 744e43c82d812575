// Written from their callers (Telnet, TelnetSettings and the Telnet channel; they stood nowhere in the build): the
// TLS settings of a client session, the owner that raises its ValidatingCertificate event, and that event's
// arguments. The TLS engine is 029's TlsSocket: the settings give it its TlsParameters.
using System;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
	/// <summary>
	/// TLS/SSL settings of a client session.
	/// </summary>
	public class SslSettings
	{
		/// <summary>
		/// Gets or sets the TLS/SSL versions allowed.
		/// </summary>
		public TlsVersion SslAllowedVersions { get; set; }

		internal virtual idwzl.jlwfi junht()
		{
			return null;
		}

		/// <summary>
		/// Makes the TLS parameters of a client connection to <paramref name="serverName"/>: the server's certificate
		/// goes to the owner's ValidatingCertificate event when it has handlers; otherwise the platform's chain and
		/// name validation decides.
		/// </summary>
		internal TlsParameters zrzci(object state, idwzl.jkmpo owner, string serverName, Func<string, Exception> abortedExceptionFactory)
		{
			TlsParameters parameters = new TlsParameters();
			parameters.ConnectionEnd = TlsConnectionEnd.Client;
			if (owner != null && owner.ltetb)
				parameters.CertificateVerifier = new EventVerifier(owner);
			return parameters;
		}

		private sealed class EventVerifier : ICertificateVerifier
		{
			private readonly idwzl.jkmpo _owner;

			public EventVerifier(idwzl.jkmpo owner)
			{
				_owner = owner;
			}

			public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
			{
				SslCertificateValidationEventArgs e = new SslCertificateValidationEventArgs(socket, commonName, certificateChain);
				_owner.jgiyq(e);
				// A handler that decides nothing leaves the certificate refused.
				return e.Result ?? TlsCertificateAcceptance.Other;
			}
		}
	}

	/// <summary>
	/// Arguments of the ValidatingCertificate event: the server's certificate chain, which the handler accepts or
	/// rejects.
	/// </summary>
	public class SslCertificateValidationEventArgs : EventArgs
	{
		internal SslCertificateValidationEventArgs(TlsSocket socket, string serverName, CertificateChain certificateChain)
		{
			ServerName = serverName;
			CertificateChain = certificateChain;
		}

		/// <summary>Gets the name of the server the connection is made to.</summary>
		public string ServerName { get; private set; }

		/// <summary>Gets the server's certificate chain.</summary>
		public CertificateChain CertificateChain { get; private set; }

		/// <summary>Gets the handler's decision; null when none was made.</summary>
		protected internal TlsCertificateAcceptance? Result { get; private set; }

		/// <summary>Accepts the certificate.</summary>
		public void Accept()
		{
			Result = TlsCertificateAcceptance.Accept;
		}

		/// <summary>Rejects the certificate.</summary>
		public void Reject()
		{
			Reject(TlsCertificateAcceptance.Other);
		}

		/// <summary>Rejects the certificate with the given reason.</summary>
		public void Reject(TlsCertificateAcceptance status)
		{
			Result = status == TlsCertificateAcceptance.Accept ? TlsCertificateAcceptance.Other : status;
		}
	}
}

namespace idwzl
{
	using Rebex.Net;

	/// <summary>
	/// A session that raises the ValidatingCertificate event (Telnet implements it).
	/// </summary>
	internal interface jkmpo
	{
		/// <summary>Whether the ValidatingCertificate event has handlers.</summary>
		bool ltetb { get; }

		/// <summary>The session's TLS settings.</summary>
		SslSettings ixyxc { get; }

		/// <summary>Raises the ValidatingCertificate event.</summary>
		void jgiyq(SslCertificateValidationEventArgs e);
	}

	/// <summary>
	/// What a session's settings add to its TLS engine; TelnetSettings adds nothing (its junht gives null).
	/// </summary>
	internal abstract class jlwfi
	{
	}
}
