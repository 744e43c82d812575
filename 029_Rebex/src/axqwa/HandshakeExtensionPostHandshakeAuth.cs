/*
 * Models the post-handshake auth extension, whose body is only a zero length prefix. Instance is a
 * shared copy flagged ClientHello. All instances compare equal and share the type's hash, and
 * parsing accepts only a declared length of 0 with the reader in sync.
 */
namespace axqwa
{
	using System;
	using System.Net.Security;
	using Rebex;
	using Rebex.IO;
	using Rebex.Net;
	using Rebex.Net.Tls13;
	using Rebex.Security.Cryptography;

	internal class HandshakeExtensionPostHandshakeAuth :
		Extension, IEquatable<HandshakeExtensionPostHandshakeAuth>
	{
		private const ushort extensionLength = 0;

		public HandshakeExtensionPostHandshakeAuth(ExtensionFlags flags)
			: base(ExtensionType.PostHandshakeAuth, flags, extensionLength)
		{
		}

		public HandshakeExtensionPostHandshakeAuth(ArrayView<byte> rawData, ExtensionFlags flags)
			: base(ExtensionType.PostHandshakeAuth, rawData, flags)
		{
			InitializeParseData();
		}

		/// <summary>
		/// Shared instance, built once with ClientHello flags.
		/// </summary>
		public static HandshakeExtensionPostHandshakeAuth Instance { get; } =
			new HandshakeExtensionPostHandshakeAuth(ExtensionFlags.ClientHello);

		/// <summary>
		/// The extension has no content, so any two instances are equal.
		/// </summary>
		public bool Equals(HandshakeExtensionPostHandshakeAuth other)
		{
			return true;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			return obj is HandshakeExtensionPostHandshakeAuth &&
			       Equals((HandshakeExtensionPostHandshakeAuth)obj);
		}

		public override int GetHashCode()
		{
			return GetType().GetHashCode();
		}

		protected override ushort CalculateLength()
		{
			return extensionLength;
		}

		protected override void Write(MemoryStream packetStream)
		{
			packetStream.WriteUInt16BigEndian(extensionLength);
		}

		private void InitializeParseData()
		{
			using (var bigEndianReader = BigEndianDataReaderFactory.Instance.Create(RawData)) {
				// Any nonzero declared length, or a failed sync check, is treated as invalid data.
				if (bigEndianReader.ReadUInt16() != extensionLength || !bigEndianReader.IsInSyncWithList()) {
					ThrowInvalidData(null, null);
				}
			}
		}
	}
}
