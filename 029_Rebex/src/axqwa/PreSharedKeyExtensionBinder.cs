/*
 * Holds one PSK binder of 32 to 255 bytes, written as a single length byte followed by the data.
 * The constructor enforces that range and is the only place IsValid is set. ConsumeOneFrom, also
 * exposed through Consumer, reads the length byte and the data and builds the binder through that
 * constructor.
 */
namespace axqwa
{
	using System;
	using System.Net.Security;
	using Rebex.IO;
	using Rebex.Net;

	internal struct PreSharedKeyExtensionBinder : IEquatable<PreSharedKeyExtensionBinder>
	{
		public const int MaximalDataLength = 255;
		public const int MinimalDataLength = 32;

		public static Func<BigEndianDataReader, PreSharedKeyExtensionBinder> Consumer = ConsumeOneFrom;


		public PreSharedKeyExtensionBinder(ArrayView<byte> value)
			: this()
		{
			// 255 is the largest count one length byte can state, so the byte cast in Write never
			// truncates.
			if (value.IsEmpty || value.Count < MinimalDataLength || value.Count > MaximalDataLength) {
				throw new ArgumentException(nameof(value));
			}

			Data = value;
			IsValid = true;
		}


		public ArrayView<byte> Data { get; }

		public bool IsValid { get; }


		public bool Equals(PreSharedKeyExtensionBinder other)
		{
			return Data.Equals(other.Data);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			return obj is PreSharedKeyExtensionBinder && Equals((PreSharedKeyExtensionBinder)obj);
		}

		public override int GetHashCode()
		{
			return Data.GetHashCode();
		}

		public int GetBytesCount()
		{
			RequireValidity();

			// One length byte plus the data: 32 bytes give 33.
			return 1 + Data.Count;
		}

		public void Write(MemoryStream packetStream)
		{
			if (packetStream is null) {
				throw new ArgumentNullException(nameof(packetStream));
			}

			RequireValidity();

			packetStream.WriteByte((byte)Data.Count);
			OrderedByteMessageTools.Write(packetStream, Data);
		}

		public static PreSharedKeyExtensionBinder ConsumeOneFrom(BigEndianDataReader bigEndianDataReader)
		{
			if (bigEndianDataReader is null) {
				throw new ArgumentNullException(nameof(bigEndianDataReader));
			}

			var dataLength = bigEndianDataReader.ReadByte();
			// A length byte below 32 makes the constructor throw ArgumentException.
			return new PreSharedKeyExtensionBinder(bigEndianDataReader.ReadByteList(dataLength));
		}

		private void RequireValidity()
		{
			if (!IsValid) {
				ExceptionHelpers.ThrowUninitalizedStructException<PreSharedKeyExtensionBinder>();
			}
		}
	}
}
