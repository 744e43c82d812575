using System;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	/// <summary>
	/// Marker that starts the server side of the handshake and carries the settings for it.
	/// </summary>
	internal class ServerHandshakeStartPseudoMessage : HandshakeMessageBase
	{
		private const string MESSAGE_NAME = "ServerHandshakeStart";

		private readonly HandshakeSettings _handshakeSettings;

		public ServerHandshakeStartPseudoMessage(HandshakeSettings handshakeSettings)
		{
			if (handshakeSettings == null)
				throw new ArgumentNullException("handshakeSettings");

			_handshakeSettings = handshakeSettings;
		}

		public HandshakeSettings HandshakeSettings
		{
			get
			{
				ThrowIfDisposed();
				return _handshakeSettings;
			}
		}
		public override string GetMessageName()
		{
			ThrowIfDisposed();
			return MESSAGE_NAME;
		}
		public override bool IsPseudoMessage
		{
			get
			{
				ThrowIfDisposed();
				return true;
			}
		}

		#region Client certificate support

		/// <summary>
		/// Determines whether the client is allowed to send its certificate.
		/// </summary>
		/// <returns><strong>true</strong> if the client is allowed to send client certificate.</returns>
		public virtual bool ShouldRequestClientCertificate()
		{
			ThrowIfDisposed();
			// Without legacy parameters no client certificate is requested; Allow and Require both
			// cause a request.
			return HandshakeSettings.LegacyTlsParameters.Match(
				parameters => parameters.CertificatePolicy == TlsCertificatePolicy.AllowClientCertificate
					|| parameters.CertificatePolicy == TlsCertificatePolicy.RequireClientCertificate, () => false);
		}
		/// <summary>
		/// Determines whether the client is required to send its client certificate.
		/// </summary>
		/// <returns><strong>true</strong> if the client is required to send client certificate.</returns>
		public virtual bool IsClientCertificateRequired()
		{
			ThrowIfDisposed();
			// Only the Require policy makes the certificate mandatory; missing legacy parameters
			// mean not required.
			return HandshakeSettings.LegacyTlsParameters.Match(
				parameters => parameters.CertificatePolicy == TlsCertificatePolicy.RequireClientCertificate, () => false);
		}

		#endregion

		protected override int GetTlsLength()
		{
			return 0;
		}
		protected override HandshakeMessageType GetMessageType()
		{
			return HandshakeMessageType.ServerHandshakeStartPseudoMessage;
		}
		protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
			IHandshakeConnectionState connectionState)
		{
			return connectionState.HandleMessage(this);
		}
		/// <summary>
		/// Overridden with an empty body, so base disposal never runs and this marker is never
		/// marked disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		}
	}
}
