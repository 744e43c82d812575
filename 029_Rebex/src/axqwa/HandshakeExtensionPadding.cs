/*
 * Models the padding extension. Its size is held in paddingSize, which counts the whole extension
 * including a four-byte header, while the body is the remaining DataLength bytes. It is sent only
 * when paddingSize is above zero. Write fills a pooled buffer with BufferFiller output and hands
 * the buffer back afterwards. Parsing recovers paddingSize by adding 4 back to the declared data
 * length.
 */
namespace axqwa
{
	using System;
	using System.Net.Security;
	using Rebex.IO;
	using Rebex.Net;

	internal class HandshakeExtensionPadding :
		Extension,
		IEquatable<HandshakeExtensionPadding>
	{
		/// <summary>
		/// Total padding size including the four header bytes; 0 disables the extension.
		/// </summary>
		private ushort paddingSize;

		public HandshakeExtensionPadding(ushort paddingSize, ExtensionFlags flags)
			: base(ExtensionType.Padding, flags)
		{
			this.paddingSize = paddingSize;
		}

		public HandshakeExtensionPadding(
			ArrayView<byte> rawData,
			ExtensionFlags flags
		)
			: base(ExtensionType.Padding, rawData, flags)
		{
			InitializeParseData();
		}


		public bool IsEnabled => paddingSize > 0;

		public ushort PaddingSize => paddingSize;

		/// <summary>
		/// When enabled, at least 4 is reported: a paddingSize of 2 gives 4, and one of 10 gives
		/// 10.
		/// </summary>
		public ushort TotalLength => IsEnabled ? Math.Max((ushort)4, PaddingSize) : (ushort)0;

		public ushort DataLength
		{
			get {
				// Sizes up to 4 leave no body: a paddingSize of 10 gives 6 bytes of data, and one
				// of 3 gives 0.
				if (!IsEnabled || PaddingSize <= 4) {
					return 0;
				}

				return (ushort)(PaddingSize - 4);
			}
		}

		public override bool ShouldSend => IsEnabled;

		/// <summary>
		/// Changing the size after construction also changes what Equals and GetHashCode return.
		/// </summary>
		public void SetPaddingSize(ushort value)
		{
			paddingSize = value;
		}

		public bool Equals(HandshakeExtensionPadding other)
		{
			if (other == null) {
				return false;
			}

			if (ReferenceEquals(this, other)) {
				return true;
			}

			return base.Equals((Extension)other) && paddingSize == other.paddingSize;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) {
				return false;
			}

			if (ReferenceEquals(this, obj)) {
				return true;
			}

			if (obj.GetType() != GetType()) {
				return false;
			}

			return Equals((HandshakeExtensionPadding)obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() * 397 ^ paddingSize.GetHashCode();
		}

		protected override ushort? GetFixedLength()
		{
			// Disabled padding reports no fixed length; otherwise the base class decides.
			if (!IsEnabled) {
				return null;
			}

			return base.GetFixedLength();
		}

		protected override ushort CalculateLength()
		{
			return DataLength;
		}

		protected override void Write(MemoryStream packetStream)
		{
			packetStream.WriteUInt16BigEndian(DataLength);
			if (DataLength == 0) {
				return;
			}

			// Only DataLength bytes of the rented array are filled and written. The finally block
			// hands the array back even if filling or writing throws.
			var padding = ArrayViewHelpers.Create<byte>(BufferPool<byte>.Shared.Rent(DataLength), 0, DataLength);
			try {
				BufferFiller.Fill(padding);
				OrderedByteMessageTools.Write(packetStream, padding);
			} finally {
				if (!padding.IsEmpty) {
					BufferPool<byte>.Shared.Return(padding.Array, true);
				}
			}
		}

		private void InitializeParseData()
		{
			using (var bigEndianReader = BigEndianDataReaderFactory.Instance.Create(RawData)) {
				var dataLength = bigEndianReader.ReadUInt16();
				bigEndianReader.Skip(dataLength);
				paddingSize = (ushort)(dataLength + 4);
				if (!bigEndianReader.IsInSyncWithList()) {
					ThrowInvalidData(null, null);
				}
			}
		}
	}
}
