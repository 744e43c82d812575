/*
 * Models the TLS 1.3 Certificate handshake message, which holds a certificate request context and
 * a list of certificate entries. The two fields are set once in the constructor, and each getter
 * calls ThrowIfDisposed before returning them. GetTlsLength supplies the body size for encoding.
 * DoTriggerTransition passes the message to the connection state's HandleMessage overload.
 */
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	internal class CertificateMessage : HandshakeMessageBase
	{
		[ReadOnlyField]
		private ArrayView<byte> _certificateRequestContext;
		[ReadOnlyField]
		private ArrayView<CertificateEntry> _certificateList;

		public const string NAME = "Certificate";

		/// <summary>
		/// A null header is allowed for messages built locally. When a header is given, its message
		/// type must be Certificate, or an ArgumentException is thrown.
		/// </summary>
		public CertificateMessage(HandshakeMessageHeader header, ArrayView<byte> certificateRequestContext, ArrayView<CertificateEntry> certificateList)
			: base(header)
		{
			if (header != null && header.MessageType != HandshakeMessageType.Certificate)
			{
				throw new System.ArgumentException("header");
			}

			_certificateRequestContext = certificateRequestContext;
			_certificateList = certificateList;
		}

		public CertificateMessage(ArrayView<byte> certificateRequestContext, ArrayView<CertificateEntry> certificateList)
			: this(null, certificateRequestContext, certificateList)
		{
		}

		public ArrayView<byte> CertificateRequestContext
		{
			get
			{
				ThrowIfDisposed();
				return _certificateRequestContext;
			}
		}

		public ArrayView<CertificateEntry> CertificateList
		{
			get
			{
				ThrowIfDisposed();
				return _certificateList;
			}
		}

		/// <summary>
		/// The size is one length byte for the request context, then the context bytes, then the
		/// 24-bit list length prefix, then the encoded size of the entries. For example, an empty
		/// context gives 1 + 0 + the prefix size + the list size.
		/// </summary>
		protected override int GetTlsLength()
		{
			return 1 // length of request context
				+ CertificateRequestContext.Count
				+ TlsConstants.VECTOR_LENGTH_24BITS
				+ TlsExtensions.GetTlsVectorLength(CertificateList);
		}

		protected override HandshakeMessageType GetMessageType()
		{
			return HandshakeMessageType.Certificate;
		}

		public override string GetMessageName()
		{
			ThrowIfDisposed();
			return NAME;
		}

		/// <summary>
		/// Passing this gives the compiler the static type CertificateMessage, so the HandleMessage
		/// overload for that type is chosen.
		/// </summary>
		protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(IHandshakeConnectionState connectionState)
		{
			return connectionState.HandleMessage(this);
		}

		public override string ToString()
		{
			var formatter = new ObjectFormatter();
			return LoggingTools.WriteVerbose(this, formatter).ToString();
		}
	}
}
