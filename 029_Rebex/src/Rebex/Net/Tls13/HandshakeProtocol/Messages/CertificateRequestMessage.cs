/*
 * Models the TLS 1.3 CertificateRequest message. It stores a request context, and every extension
 * query or change is forwarded to the IHandshakeExtensionsOwner given at construction. Each public
 * member first calls ThrowIfDisposed. GetTlsLength adds the context and the owner's extension
 * vector length to give the encoded body size. Dispose releases the extensions owner exactly once,
 * then disposes the base.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	/// <summary>
	/// Certificate request message.
	/// Access to its <see cref="Extension"/> items is delegated to the supplied <see cref="IHandshakeExtensionsOwner"/>.
	/// </summary>
	internal class CertificateRequestMessage : HandshakeMessageBase, IHandshakeExtensionsOwner
	{
		public const string NAME = "CertificateRequest";

		[ReadOnlyField]
		private ArrayView<byte> _requestContext;

		/// <summary>
		/// This field is not read-only because Dispose atomically clears it, which keeps the owner
		/// from being disposed twice.
		/// </summary>
		private IHandshakeExtensionsOwner _handshakeExtensionsOwner;

		/// <summary>
		/// extensions must not be null. A null header is allowed for messages built locally. When a
		/// header is given, its type must be CertificateRequest, or an ArgumentException is thrown.
		/// </summary>
		public CertificateRequestMessage(HandshakeMessageHeader header, ArrayView<byte> requestContext, IHandshakeExtensionsOwner extensions)
			: base(header)
		{
			if (extensions == null)
			{
				throw new ArgumentNullException("extensions");
			}

			if (header != null && header.MessageType != HandshakeMessageType.CertificateRequest)
			{
				throw new ArgumentException("header");
			}

			_requestContext = requestContext;
			_handshakeExtensionsOwner = extensions;
		}

		public CertificateRequestMessage(ArrayView<byte> requestContext, IHandshakeExtensionsOwner extensions)
			: this(null, requestContext, extensions)
		{
		}

		public ArrayView<byte> RequestContext
		{
			get
			{
				ThrowIfDisposed();
				return _requestContext;
			}
		}

		public IEnumerable<Extension> Extensions
		{
			get
			{
				ThrowIfDisposed();
				return _handshakeExtensionsOwner.Extensions;
			}
		}

		public Optional<Extension> LastExtension
		{
			get
			{
				ThrowIfDisposed();
				return _handshakeExtensionsOwner.LastExtension;
			}

		}

		public int ExtensionsCount
		{
			get
			{
				ThrowIfDisposed();
				return _handshakeExtensionsOwner.ExtensionsCount;
			}
		}

		public Optional<Extension> GetExtension(ExtensionType extensionType)
		{
			ThrowIfDisposed();
			return _handshakeExtensionsOwner.GetExtension(extensionType);
		}

		public int GetExtensionsTlsVectorLength()
		{
			ThrowIfDisposed();
			return _handshakeExtensionsOwner.GetExtensionsTlsVectorLength();
		}

		public bool HasExtension(ExtensionType extensionType)
		{
			ThrowIfDisposed();
			return _handshakeExtensionsOwner.HasExtension(extensionType);
		}

		public void ReplaceExtension(Extension extension)
		{
			ThrowIfDisposed();
			_handshakeExtensionsOwner.ReplaceExtension(extension);
		}

		public void NotifyExtensionChanged()
		{
			ThrowIfDisposed();
			_handshakeExtensionsOwner.NotifyExtensionChanged();
		}

		/// <summary>
		/// In TLS 1.3 the request context is empty during the main handshake, so a non-empty
		/// context marks a post-handshake request.
		/// </summary>
		public bool IsPostHandshakeMessage()
		{
			ThrowIfDisposed();
			return !_requestContext.IsEmpty;
		}

		public override string GetMessageName()
		{
			ThrowIfDisposed();
			return NAME;
		}

		public override string ToString()
		{
			ThrowIfDisposed();
			var objectFormatter = new ObjectFormatter();
			return LoggingTools.WriteVerbose(this, objectFormatter).ToString();
		}

		protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(IHandshakeConnectionState connectionState)
		{
			return connectionState.HandleMessage(this);
		}

		/// <summary>
		/// The size is one length byte for the context, then the context bytes, then the 16-bit
		/// extensions length prefix, then the extensions vector. For example, a 4-byte context
		/// gives 1 + 4 + the prefix size + the extensions length. RequestContext calls
		/// ThrowIfDisposed, so this method throws once the message is disposed.
		/// </summary>
		protected override int GetTlsLength()
		{
			return 1 // request context length
				+ RequestContext.Count
				+ TlsConstants.VECTOR_LENGTH_16BITS
				+ GetExtensionsTlsVectorLength();
		}

		protected override HandshakeMessageType GetMessageType()
		{
			return HandshakeMessageType.CertificateRequest;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				var handshakeExtensionsOwner = _handshakeExtensionsOwner;
				// CompareExchange sets the field to null only if it still holds the value read
				// above, and it returns the value it found. A non-null result means this call did
				// the swap, so it alone disposes the owner, even when Dispose runs at the same
				// time on another thread.
				if (handshakeExtensionsOwner != null && Interlocked.CompareExchange(ref _handshakeExtensionsOwner, null, handshakeExtensionsOwner) != null)
				{
					handshakeExtensionsOwner.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
