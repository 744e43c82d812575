/*
 * Models a key share extension whose body names one group: a UInt16 length that must be 2,
 * followed by the UInt16 group code. Instances come either from a group value or from raw bytes
 * parsed by InitializeParse. Write and CalculateLength produce the same four-byte layout.
 */
namespace axqwa
{
	using System;
	using System.Net.Security;
	using Rebex.IO;
	using Rebex.Net;

	internal class HandshakeExtensionKeyShareClientSelectedGroup :
		Extension,
		IEquatable<HandshakeExtensionKeyShareClientSelectedGroup>
	{
		/// <summary>
		/// Body length after the prefix, which is just the one UInt16 group code.
		/// </summary>
		public const ushort extensionLength = 2;


		public HandshakeExtensionKeyShareClientSelectedGroup(
			SupportedGroupType selectedGroup, ExtensionFlags flags
		)
			: base(ExtensionType.KeyShare, flags)
		{
			EnumHelpers.RequireDefined(selectedGroup);
			SelectedGroup = selectedGroup;
		}

		public HandshakeExtensionKeyShareClientSelectedGroup(
			ArrayView<byte> rawData, ExtensionFlags flags
		)
			: base(ExtensionType.KeyShare, rawData, flags)
		{
			InitializeParse();
		}


		public SupportedGroupType SelectedGroup { get; private set; }


		private void InitializeParse()
		{
			using (var bigEndianReader = BigEndianDataReaderFactory.Instance.Create(RawData)) {
				// The declared length must be exactly 2; any other value is treated as invalid
				// data before the group is read.
				if (bigEndianReader.ReadUInt16() != extensionLength) {
					ThrowInvalidData(null, null);
				}

				SelectedGroup = (SupportedGroupType)bigEndianReader.ReadUInt16();

				if (!bigEndianReader.IsInSyncWithList()) {
					ThrowInvalidData(null, null);
				}
			}
		}


		#region IEquatable implementation

		public bool Equals(HandshakeExtensionKeyShareClientSelectedGroup other)
		{
			return SelectedGroup == other.SelectedGroup;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			return obj is HandshakeExtensionKeyShareClientSelectedGroup &&
			       Equals((HandshakeExtensionKeyShareClientSelectedGroup)obj);
		}

		public override int GetHashCode()
		{
			// The hash is the group's numeric code, which matches Equals: it compares only the
			// group and ignores the flags.
			return (ushort)SelectedGroup;
		}

		#endregion

		protected override ushort CalculateLength()
		{
			return extensionLength;
		}

		protected override void Write(MemoryStream packetStream)
		{
			// For a group code of 0x0102 this writes the bytes 00 02 01 02.
			packetStream.WriteUInt16BigEndian(extensionLength);
			packetStream.WriteUInt16BigEndian((ushort)SelectedGroup);
		}
	}
}
