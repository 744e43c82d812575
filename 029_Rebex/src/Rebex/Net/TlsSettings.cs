// Written from its callers (TlsSocket, TlsCoreConnection): the settings a TLS socket negotiates with; member names as
// TlsParameters names them (ConnectionEnd, Certificate, CertificateVerifier).
using System;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
	/// <summary>
	/// Settings of a <see cref="TlsSocket"/>. Negotiate locks them; a locked instance refuses changes.
	/// </summary>
	public class TlsSettings
	{
		private bool _locked;
		private TlsConnectionEnd _connectionEnd = TlsConnectionEnd.Client;
		private CertificateChain _certificate;
		private ICertificateVerifier _certificateVerifier;
		private string[] _applicationProtocols = new string[0];

		public bool IsLocked => _locked;

		public void Lock()
		{
			_locked = true;
		}

		/// <summary>
		/// An unlocked copy; the chain and the verifier are shared.
		/// </summary>
		public TlsSettings Clone()
		{
			// of the same type, so a TlsParameters stays one
			TlsSettings clone = (TlsSettings)MemberwiseClone();
			clone._locked = false;
			return clone;
		}

		/// <summary>
		/// Which side of the connection the socket takes: Client (the default) or Server.
		/// </summary>
		public TlsConnectionEnd ConnectionEnd
		{
			get { return _connectionEnd; }
			set { CheckLocked(); _connectionEnd = value; }
		}

		/// <summary>
		/// The server's certificate chain; its leaf certificate must hold the private key.
		/// </summary>
		public CertificateChain Certificate
		{
			get { return _certificate; }
			set { CheckLocked(); _certificate = value; }
		}

		/// <summary>
		/// The client's check of the server's chain. Null leaves the check to the platform's chain and
		/// host name validation.
		/// </summary>
		public ICertificateVerifier CertificateVerifier
		{
			get { return _certificateVerifier; }
			set { CheckLocked(); _certificateVerifier = value; }
		}

		public string[] ApplicationProtocols
		{
			get { return _applicationProtocols; }
			set { CheckLocked(); _applicationProtocols = value ?? new string[0]; }
		}

		private void CheckLocked()
		{
			if (_locked)
				throw new InvalidOperationException(Strings.SettingsLocked);
		}
	}

	/// <summary>
	/// Decides whether the server's certificate chain is accepted for the given common name (the form the first
	/// commit's verifiers implement: CertificateVerifierProxy, TlsCertificateVerifierAdapter).
	/// </summary>
	public interface ICertificateVerifier
	{
		TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain);
	}
}
