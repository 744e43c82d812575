/*
 * Models a key share extension carrying one NamedGroup, which is a group code plus key exchange
 * bytes. It is built from a valid NamedGroup or parsed from raw bytes. CalculateLength must run
 * before Write, because it stores the body length in extensionLength and Write then emits that
 * value ahead of the group.
 */
namespace axqwa
{
	using System;
	using System.Net.Security;
	using Rebex.IO;
	using Rebex.Net;

	internal class HandshakeExtensionKeyShareServerHello :
		Extension,
		IEquatable<HandshakeExtensionKeyShareServerHello>
	{
		/*
		 * Fields.
		 */

		private ushort extensionLength;

		public HandshakeExtensionKeyShareServerHello(NamedGroup serverShare, ExtensionFlags flags)
			: base(ExtensionType.KeyShare, flags)
		{
			// A default NamedGroup has IsValid false and is refused.
			if (!serverShare.IsValid) {
				throw new ArgumentNullException(nameof(serverShare));
			}

			ServerShare = serverShare;
		}

		public HandshakeExtensionKeyShareServerHello(ArrayView<byte> rawData, ExtensionFlags flags)
			: base(ExtensionType.KeyShare, rawData, flags)
		{
			InitializeParseData();
		}


		public NamedGroup ServerShare { get; private set; }


		private void InitializeParseData()
		{
			using (var bigEndianReader = BigEndianDataReaderFactory.Instance.Create(RawData)) {
				// Only a zero declared length is rejected here; the group's own length checks
				// happen in NamedGroup.Consume.
				if (bigEndianReader.ReadUInt16() == 0) {
					ThrowInvalidData(null, null);
				}

				ServerShare = NamedGroup.Consume(bigEndianReader);
				if (!bigEndianReader.IsInSyncWithList()) {
					ThrowInvalidData(null, null);
				}
			}
		}


		#region IEquatable implementation

		public bool Equals(HandshakeExtensionKeyShareServerHello other)
		{
			return ServerShare.Equals(other.ServerShare);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			return obj is HandshakeExtensionKeyShareServerHello &&
			       Equals((HandshakeExtensionKeyShareServerHello)obj);
		}

		public override int GetHashCode()
		{
			return ServerShare.GetHashCode();
		}

		#endregion

		protected override ushort CalculateLength()
		{
			// The group and key length prefixes take 4 bytes, so a 32-byte key gives 36.
			extensionLength = ServerShare.GetBytesCount();
			return extensionLength;
		}

		protected override void Write(MemoryStream packetStream)
		{
			if (!ServerShare.IsValid) {
				throw new InvalidOperationException("Invalid (uninitialized) extension.");
			}

			// extensionLength stays 0 until CalculateLength has run.
			packetStream.WriteUInt16BigEndian(extensionLength);
			ServerShare.Write(packetStream);
		}
	}
}
