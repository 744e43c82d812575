/*
 * Models a list of NamedGroup entries, each a group code with key exchange bytes, stored as an
 * Optional list. The body is an outer UInt16 length, then an inner UInt16 list length, then each
 * group in order. CalculateLength sums the entries and caches both lengths in fields that Write
 * emits, so it must run before Write. Parsing reads the same layout and accepts an empty inner
 * list.
 */
namespace axqwa
{
	using System;
	using System.Net.Security;
	using Rebex.IO;
	using Rebex.Net;

	internal class HandshakeExtensionSupportedGroups : Extension, IEquatable<HandshakeExtensionSupportedGroups>
	{
		/*
		 * Initialization.
		 */

		private static Func<BigEndianDataReader, NamedGroup> consumeGroupFunction = ConsumeGroup;

		private ushort totalLength; //extension data length
		private int namedListBytesLength; //list length without double octetList

		public HandshakeExtensionSupportedGroups(
			Optional<NamedGroup> supportedGroups,
			ExtensionFlags flags
		)
			: base(ExtensionType.KeyShare, flags)
		{
			OptionalSupportedGroups = supportedGroups;
		}

		public HandshakeExtensionSupportedGroups(ArrayView<byte> rawData, ExtensionFlags flags)
			: base(ExtensionType.KeyShare, rawData, flags)
		{
			InitializeParseData();
		}


		/*
		 * Properties.
		 */

		public Optional<NamedGroup> OptionalSupportedGroups { get; private set; }


		private void InitializeParseData()
		{
			using (var bigEndianReader = BigEndianDataReaderFactory.Instance.Create(RawData)) {
				// Fewer than 2 declared bytes cannot hold the inner length prefix.
				if (bigEndianReader.ReadUInt16() < 2) {
					ThrowInvalidData(null, null);
				}

				// An empty inner list yields an empty view rather than an error.
				OptionalSupportedGroups = (Optional<NamedGroup>)ConsumeGroups(bigEndianReader);

				if (!bigEndianReader.IsInSyncWithList()) {
					ThrowInvalidData(null, null);
				}
			}
		}

		#region IEquatable implementation

		public bool Equals(HandshakeExtensionSupportedGroups other)
		{
			return OptionalSupportedGroups.Equals(other.OptionalSupportedGroups);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			return obj is HandshakeExtensionSupportedGroups && Equals((HandshakeExtensionSupportedGroups)obj);
		}

		public override int GetHashCode()
		{
			return OptionalSupportedGroups.GetHashCode();
		}

		#endregion

		protected override ushort CalculateLength()
		{
			namedListBytesLength = 0;
			// Each entry adds 4 plus its key length. Two groups with 32-byte keys give 72, and the
			// total becomes 74 once the inner prefix is added.
			foreach (var supportedGroup in OptionalSupportedGroups) {
				namedListBytesLength += supportedGroup.GetBytesCount();
			}

			totalLength = (ushort)(namedListBytesLength + 2);

			return totalLength;
		}

		protected override void Write(MemoryStream packetStream)
		{
			packetStream.WriteUInt16BigEndian(totalLength);
			packetStream.WriteUInt16BigEndian((ushort)namedListBytesLength);

			foreach (var group in OptionalSupportedGroups) {
				group.Write(packetStream);
			}
		}

		private static ArrayView<NamedGroup> ConsumeGroups(BigEndianDataReader bigEndianReader)
		{
			var bytesLength = bigEndianReader.ReadUInt16();

			if (bytesLength == 0) {
				return ArrayView<NamedGroup>.Empty;
			}

			// Entries are consumed with NamedGroup.Consume, bounded by bytesLength.
			return bigEndianReader.ReadRemainingItemsChecked(
				consumeGroupFunction,
				bytesLength
			);
		}

		private static NamedGroup ConsumeGroup(BigEndianDataReader bigEndianReader)
		{
			return NamedGroup.Consume(bigEndianReader);
		}
	}
}
