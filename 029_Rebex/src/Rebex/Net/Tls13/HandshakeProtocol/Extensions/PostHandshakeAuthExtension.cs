/*
 * Represents an extension with an empty body: it writes only a 2-byte zero length, and parsing
 * accepts only that zero length with nothing after it. Any two instances compare equal and hash by
 * type, since there is no content to tell them apart. A shared Default instance is prepared for
 * ClientHello.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using static Rebex.Net.Tls13.HandshakeProtocol.Messages.HandshakeMessageType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions {
	internal class PostHandshakeAuthExtension : Extension, IEquatable<PostHandshakeAuthExtension> {
		private const ushort EXTENSION_SIZE = 0;

		public PostHandshakeAuthExtension (Messages.HandshakeMessageType handshakeType) : base (ExtensionType.PostHandshakeAuth, handshakeType, 0)
		{
		}

		public PostHandshakeAuthExtension (ArrayView<byte> extensionData, Messages.HandshakeMessageType handshakeType) : base (ExtensionType.PostHandshakeAuth, extensionData, handshakeType)
		{
			parseExtension ();
		}

		public static PostHandshakeAuthExtension Default
		{
			get { return _default; }
		}

		private readonly static PostHandshakeAuthExtension _default = new PostHandshakeAuthExtension (ClientHello);

		public bool Equals (PostHandshakeAuthExtension other)
		{
			// Every instance is equal because the extension carries no data.
			return true;
		}

		public override bool Equals (object obj)
		{
			if (obj == null)
				return false;
			return obj is PostHandshakeAuthExtension && Equals ((PostHandshakeAuthExtension) obj);
		}

		public override int GetHashCode ()
		{
			return GetType ().GetHashCode ();
		}

		protected override ushort DoGetExtensionLength ()
		{
			return EXTENSION_SIZE;
		}

		protected override void DoSerialize (PacketStream tlsStream)
		{
			tlsStream.Write (EXTENSION_SIZE);
		}

		private void parseExtension ()
		{
			using (var bigEndianDataReader = Utils.PacketStreamPool.DefaultBigEndianReaderPool.Rent (ExtensionData)) {
				var extensionSize = bigEndianDataReader.ReadUInt16 ();
				// A nonzero length or any trailing byte means the data is malformed.
				if (extensionSize != EXTENSION_SIZE || !bigEndianDataReader.IsPositionAtEnd ())
					throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");
			}
		}
	}
}
