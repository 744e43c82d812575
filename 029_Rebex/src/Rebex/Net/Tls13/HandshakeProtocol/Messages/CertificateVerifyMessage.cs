/*
 * Models the TLS 1.3 CertificateVerify message: a signature scheme and signature bytes. The
 * constructor checks both before storing them. The getters call ThrowIfDisposed first.
 * GetTlsLength gives the encoded body size.
 */
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	internal class CertificateVerifyMessage : HandshakeMessageBase
	{
		public const string NAME = "CertificateVerify";

		private readonly SignatureScheme _algorithm;
		[ReadOnlyField]
		private ArrayView<byte> _signature;

		/// <summary>
		/// A null header is allowed. A given header must have the CertificateVerify type. An empty
		/// signature is rejected with ArgumentException, and the algorithm is passed through
		/// Tls13EnumHelper.CheckDefined before anything is stored.
		/// </summary>
		public CertificateVerifyMessage(HandshakeMessageHeader header, SignatureScheme algorithm, ArrayView<byte> signature)
			: base(header)
		{
			if (header != null && header.MessageType != HandshakeMessageType.CertificateVerify)
			{
				throw new System.ArgumentException("header");
			}

			if (signature.IsEmpty)
			{
				throw new System.ArgumentException("signature");
			}

			Tls13EnumHelper.CheckDefined(algorithm);

			_algorithm = algorithm;
			_signature = signature;
		}

		public CertificateVerifyMessage(SignatureScheme algorithm, ArrayView<byte> signature)
			: this(null, algorithm, signature)
		{
		}

		public SignatureScheme Algorithm
		{
			get
			{
				ThrowIfDisposed();
				return _algorithm;
			}
		}

		public ArrayView<byte> Signature
		{
			get
			{
				ThrowIfDisposed();
				return _signature;
			}
		}

		public override string GetMessageName()
		{
			return NAME;
		}

		public override string ToString()
		{
			var objectFormatter = new ObjectFormatter();
			return LoggingTools.WriteVerbose(this, objectFormatter).ToString();
		}

		/// <summary>
		/// The constant 4 covers the 2-byte scheme code and the 2-byte signature length prefix. For
		/// example, a 256-byte signature gives 4 + 256 = 260.
		/// </summary>
		protected override int GetTlsLength()
		{
			return 4 // signature algorithm and signature length
				+ Signature.Count;
		}

		protected override HandshakeMessageType GetMessageType()
		{
			return HandshakeMessageType.CertificateVerify;
		}

		protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(IHandshakeConnectionState connectionState)
		{
			return connectionState.HandleMessage(this);
		}

	}
}
