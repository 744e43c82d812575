/*
 * Holds the single key share entry of a key_share extension, either built from a given valid
 * KeyShareEntry or parsed from raw extension bytes. Parsing reads a 2-byte size and rejects zero.
 * It then decodes one entry via KeyShareEntry.FromTlsStream and requires the reader to end exactly
 * there. Serialization has two steps: DoGetExtensionLength caches the entry's TLS size in
 * _extensionSize, and DoSerialize writes that cached value before the entry, so the length must be
 * computed first.
 */
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions {
	internal class KeyShareServerHelloExtension : Extension, System.IEquatable<KeyShareServerHelloExtension> {
		private KeyShareEntry _serverShare;
		/// <summary>
		/// Set only by DoGetExtensionLength; it stays 0 until that runs, and DoSerialize writes
		/// whatever it holds.
		/// </summary>
		private ushort _extensionSize;

		public KeyShareServerHelloExtension (KeyShareEntry serverShare, Messages.HandshakeMessageType handshakeType) : base (ExtensionType.KeyShare, handshakeType)
		{
			// An invalid entry, such as a default struct, is rejected here, so every instance
			// built this way has a usable share.
			if (!serverShare.IsValid)
				throw new System.ArgumentNullException ("serverShare");
			_serverShare = serverShare;
		}

		public KeyShareServerHelloExtension (Rebex.ArrayView<byte> extensionData, Messages.HandshakeMessageType handshakeType) : base (ExtensionType.KeyShare, extensionData, handshakeType)
		{
			parseExtension ();
		}

		public KeyShareEntry ServerShare
		{
			get { return _serverShare; }
		}

		private void parseExtension ()
		{
			using (var bigEndianDataReader = Utils.PacketStreamPool.DefaultBigEndianReaderPool.Rent (ExtensionData)) {
				var size = bigEndianDataReader.ReadUInt16 ();
				// A zero size is rejected before the entry is read; apart from that, the size
				// value is not compared with the entry's length.
				if (size == 0)
					throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");

				_serverShare = KeyShareEntry.FromTlsStream (bigEndianDataReader);

				// Trailing bytes after the one entry make the data malformed.
				if (!bigEndianDataReader.IsPositionAtEnd ())
					throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");
			}
		}

		public bool Equals (KeyShareServerHelloExtension other)
		{
			// Equality and hashing depend only on the share, not on the handshake message type
			// given to the base.
			return ServerShare.Equals (other.ServerShare);
		}

		public override bool Equals (object obj)
		{
			if (obj == null)
				return false;
			return obj is KeyShareServerHelloExtension && Equals ((KeyShareServerHelloExtension) obj);
		}

		public override int GetHashCode ()
		{
			return ServerShare.GetHashCode ();
		}

		protected override ushort DoGetExtensionLength ()
		{
			_extensionSize = _serverShare.GetTlsSize ();
			return _extensionSize;
		}

		protected override void DoSerialize (IO.PacketStream tlsStream)
		{
			if (!ServerShare.IsValid)
				throw new System.InvalidOperationException ("Invalid (uninitialized) extension.");

			tlsStream.Write (_extensionSize);
			_serverShare.ToTlsStream (tlsStream);
		}
	}
}
