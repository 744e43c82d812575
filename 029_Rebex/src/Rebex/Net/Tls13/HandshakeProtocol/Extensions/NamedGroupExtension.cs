/*
 * Represents a supported_groups extension as a list of NamedGroup values, built from a non-empty
 * list or parsed from raw bytes. Parsing reads an outer 2-byte size, then the list's own 2-byte
 * byte length, which must be even and at least 2. It then decodes one 16-bit group per two bytes.
 * Serializing mirrors this: DoGetExtensionLength computes and caches both lengths, and DoSerialize
 * writes the cached values followed by each group, so it depends on the length call coming first.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using static Rebex.Net.Tls13.HandshakeProtocol.Messages.HandshakeMessageType;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions {
	internal class NamedGroupExtension : Extension, IEquatable<NamedGroupExtension> {
		/// <summary>
		/// A single static delegate is handed to ReadArray, so every parse reuses the same
		/// instance.
		/// </summary>
		private readonly static Func<IBigEndianDataReader, NamedGroup> _readNamedGroupFunc = readNamedGroup;
		private ArrayView<NamedGroup> _list;
		private int _namedGroupLength;
		private ushort _extensionSize;

		public const int MIN_NAMED_GROUP_LIST_SIZE_IN_BYTES = 2;
		public const int MAX_NAMED_GROUP_LIST_SIZE_IN_BYTES = 65535;

		public NamedGroupExtension (ArrayView<NamedGroup> list, Messages.HandshakeMessageType handshakeType) : base (ExtensionType.SupportedGroups, handshakeType)
		{
			if (list.IsEmpty)
				throw new System.ArgumentNullException ("list");

			_list = list;
		}

		public NamedGroupExtension (ArrayView<byte> extensionData, Messages.HandshakeMessageType handshakeType) : base (ExtensionType.SupportedGroups, extensionData, handshakeType)
		{
			parseExtension ();
		}

		public ArrayView<NamedGroup> List
		{
			get { return _list; }
		}

		private void parseExtension ()
		{
			using (var bigEndianDataReader = Utils.PacketStreamPool.DefaultBigEndianReaderPool.Rent (ExtensionData)) {
				var mainSize = bigEndianDataReader.ReadUInt16 ();
				// The outer size only has to reach 2; it is not compared with the inner list
				// length.
				if (mainSize < MIN_NAMED_GROUP_LIST_SIZE_IN_BYTES)
					throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");

				var namedGroupBytesSize = bigEndianDataReader.ReadUInt16 ();
				if (namedGroupBytesSize < MIN_NAMED_GROUP_LIST_SIZE_IN_BYTES || namedGroupBytesSize > MAX_NAMED_GROUP_LIST_SIZE_IN_BYTES || isInvalidNamedGroupByteSize (namedGroupBytesSize))
					throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");

				// Example: a byte length of 6 gives 3 groups, each read big-endian as a 16-bit
				// value and cast to NamedGroup.
				var namedGroupCount = namedGroupBytesSize / 2;
				_list = bigEndianDataReader.ReadArray (_readNamedGroupFunc, namedGroupCount);

				if (!bigEndianDataReader.IsPositionAtEnd ())
					throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");
			}
		}

		private static NamedGroup readNamedGroup (IBigEndianDataReader reader)
		{
			return (NamedGroup) reader.ReadUInt16 ();
		}

		private static bool isInvalidNamedGroupByteSize (ushort namedGroupBytesSize)
		{
			return namedGroupBytesSize % 2 != 0;
		}

		public bool Equals (NamedGroupExtension other)
		{
			return List.Equals (other.List);
		}

		public override bool Equals (object obj)
		{
			if (obj == null)
				return false;
			return obj is NamedGroupExtension && Equals ((NamedGroupExtension) obj);
		}

		public override int GetHashCode ()
		{
			return List.GetHashCode ();
		}

		protected override ushort DoGetExtensionLength ()
		{
			// Example: 3 groups give a list length of 6 and an extension size of 8, the extra 2
			// being the list length prefix that DoSerialize writes.
			_namedGroupLength = (ushort) List.Count * 2;

			_extensionSize = (ushort) (_namedGroupLength + 2);
			return _extensionSize;
		}

		protected override void DoSerialize (PacketStream tlsStream)
		{
			tlsStream.Write (_extensionSize);
			tlsStream.Write ((ushort) _namedGroupLength);
			foreach (var namedGroup in _list)
				tlsStream.Write ((ushort) namedGroup);
		}
	}
}
