/*
 * Represents a pre_shared_key extension in one of two modes: a list of offered PSKs, or a single
 * selected identity index. HasOfferedPsk and HasSelectedIdentity record the mode. Parsing chooses
 * the mode from the parent message type: the offered-PSK layout for ClientHello only, and the
 * 2-byte index for every other type. DoGetExtensionLength must run before DoSerialize, because it
 * caches the body size that DoSerialize writes first.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using static Rebex.Net.Tls13.HandshakeProtocol.Messages.HandshakeMessageType;
using static Rebex.Net.Tls13.Utils.PacketStreamPool;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions {
	internal class PresharedKeyExtension : Extension, IEquatable<PresharedKeyExtension> {
		private const int NONE_BINDERS_LENGTH = 0;

		private OfferedPsks _offeredPsks;
		/// <summary>
		/// Only the first constructor sets this; parsed and selected-identity instances report
		/// false.
		/// </summary>
		private readonly bool _isTruncated;
		private ushort _selectedIdentity;
		private bool _hasOfferedPsk;
		private bool _hasSelectedIdentity;
		private ushort _extensionSize;

		public PresharedKeyExtension (OfferedPsks offeredPsks, HandshakeMessageType handshakeMessageType, bool isTruncated) : base (ExtensionType.PreSharedKey, handshakeMessageType)
		{
			if (!offeredPsks.IsValid)
				throw new ArgumentException (nameof (offeredPsks));

			_offeredPsks = offeredPsks;
			_isTruncated = isTruncated;
			_hasOfferedPsk = true;
			_hasSelectedIdentity = false;
		}

		public PresharedKeyExtension (OfferedPsks offeredPsks, HandshakeMessageType handshakeMessageType) : this (offeredPsks, handshakeMessageType, false)
		{
		}

		/// <summary>
		/// Selected-identity mode leaves _offeredPsks at its default, invalid value.
		/// </summary>
		public PresharedKeyExtension (ushort selectedIdentity, HandshakeMessageType handshakeMessageType) : base (ExtensionType.PreSharedKey, handshakeMessageType)
		{
			_selectedIdentity = selectedIdentity;
			_hasSelectedIdentity = true;
			_hasOfferedPsk = false;
		}

		public PresharedKeyExtension (ArrayView<byte> extensionData, HandshakeMessageType handshakeType) : base (ExtensionType.PreSharedKey, extensionData, handshakeType)
		{
			parseExtension ();
		}

		public OfferedPsks OfferedPsks
		{
			get { return _offeredPsks; }
		}

		public ushort SelectedIdentity
		{
			get { return _selectedIdentity; }
		}

		public bool HasOfferedPsk
		{
			get { return _hasOfferedPsk; }
		}

		public bool HasSelectedIdentity
		{
			get { return _hasSelectedIdentity; }
		}

		public bool IsTruncated
		{
			get { return _isTruncated; }
		}

		/// <summary>
		/// Example: one 32-byte binder gives 2 + 33 = 35; without offered PSKs the result is 0.
		/// </summary>
		public int GetBindersLength ()
		{
			if (!HasOfferedPsk)
				return NONE_BINDERS_LENGTH;
			return OfferedPsks.GetBindersVectorLength ();
		}

		public bool Equals (PresharedKeyExtension other)
		{
			// Compares both the index and the offered list, whichever mode is in use.
			return SelectedIdentity == other.SelectedIdentity && OfferedPsks.Equals (other.OfferedPsks);
		}

		public override bool Equals (object obj)
		{
			if (obj == null)
				return false;
			return obj is PresharedKeyExtension && Equals ((PresharedKeyExtension) obj);
		}

		public override int GetHashCode ()
		{
			unchecked {
				return (OfferedPsks.GetHashCode () * 397) ^ SelectedIdentity.GetHashCode ();
			}
		}

		protected override void DoSerialize (PacketStream tlsStream)
		{
			tlsStream.Write (_extensionSize);

			if (HasOfferedPsk)
				_offeredPsks.ToTlsStream (tlsStream);
			else
				tlsStream.Write (_selectedIdentity);
		}

		protected override ushort DoGetExtensionLength ()
		{
			if (HasOfferedPsk)
				_extensionSize = (ushort) _offeredPsks.GetTlsLength ();
			else
				_extensionSize = 2;

			return _extensionSize;
		}

		private void parseExtension ()
		{
			using (var bigEndianDataReader = Utils.PacketStreamPool.DefaultBigEndianReaderPool.Rent (ExtensionData)) {
				var extensionSize = bigEndianDataReader.ReadUInt16 ();
				// The smallest body, a 2-byte index, sets this floor for both modes; the size is
				// not otherwise matched against the remaining data.
				if (extensionSize < 2)
					throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");

				// The mode comes from the message the extension belongs to, not from the bytes
				// themselves.
				if (ParentMessageType == ClientHello)
					parseClientHelloPresharedKey (bigEndianDataReader);
				else
					parseServerHelloPresharedKey (bigEndianDataReader);
			}
		}

		private void parseServerHelloPresharedKey (IBigEndianDataReader bigEndianDataReader)
		{
			_selectedIdentity = bigEndianDataReader.ReadUInt16 ();
			if (!bigEndianDataReader.IsPositionAtEnd ())
				throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");

			_hasSelectedIdentity = true;
			_hasOfferedPsk = false;
		}

		private void parseClientHelloPresharedKey (IBigEndianDataReader bigEndianDataReader)
		{
			_offeredPsks = OfferedPsks.FromTlsStream (bigEndianDataReader);
			if (!bigEndianDataReader.IsPositionAtEnd ())
				throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");

			_hasSelectedIdentity = false;
			_hasOfferedPsk = true;
		}
	}
}
