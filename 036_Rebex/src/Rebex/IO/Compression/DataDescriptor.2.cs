using System.IO;

namespace Rebex.IO.Compression {
	/// <summary>
	/// Trailing CRC and size record after entry data. Its Length is the number of bytes it
	/// occupies. The default instance has Length 0, meaning no descriptor.
	/// </summary>
	internal class DataDescriptor {
		public const uint Signature = 0x08074b50;
		private const int MinLength = 12;
		private const int MinZip64Length = 20;

		public readonly int Length;
		public readonly bool IsZip64;

		public readonly uint Crc32;
		public readonly long CompressedLength;
		public readonly long UncompressedLength;

		public DataDescriptor() {
		}

		public DataDescriptor(bool isZip64, uint crc32, long compressedLength, long uncompressedLength) {
			this.IsZip64				= isZip64;
			this.Crc32					= crc32;
			this.CompressedLength		= compressedLength;
			this.UncompressedLength		= uncompressedLength;

			// The signature and crc take 4 bytes each, then 2 sizes: Zip64 gives 4 + 4 + 16 = 24,
			// otherwise 4 + 4 + 8 = 16.
			this.Length					= isZip64 ? 4 + 4 + 2 * 8 : 4 + 4 + 2 * 4;
		}

		public DataDescriptor(LittleEndianStream stream, bool localIsZip64, bool centralIsZip64, long centralCompressedLength, long maxPosition) {

			// we don't know how we should read uncompressed data. We know compressed length so we can move within stream and read really existed values at the end.

			if (stream.Position + centralCompressedLength + MinLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("Cannot read data descriptor. Compressed size refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));

			// The descriptor size is not known in advance (optional signature, 32- or 64-bit
			// sizes), so it is inferred from the bytes left before maxPosition.
			stream.Seek(centralCompressedLength, SeekOrigin.Current);
			var isLocalOrCentralZip64 = localIsZip64 || centralIsZip64;

			var computedLength = maxPosition - stream.Position;
			this.Length = (int)computedLength;

			// 12 and 16 bytes mean 32-bit sizes without or with a signature. 20 and 24 bytes mean
			// 64-bit sizes without or with a signature, and are accepted only if either header is
			// Zip64.
			switch (computedLength) {
				case 20:
					if (isLocalOrCentralZip64) {
						this.Crc32				= stream.ReadUInt32();
						this.CompressedLength	= stream.ReadInt64();
						this.UncompressedLength	= stream.ReadInt64();
						return;
					}
					break;
				case 12:
					// this is the same for zip64 and regular zip 
					this.Crc32				= stream.ReadUInt32();
					this.CompressedLength	= stream.ReadUInt32();
					this.UncompressedLength	= stream.ReadUInt32();
					return;
				case 16:
					// this is optional signature, in this state we need to read Crc32
					stream.ReadUInt32();	// read signature
					this.Crc32				= stream.ReadUInt32();
					this.CompressedLength	= stream.ReadUInt32();
					this.UncompressedLength	= stream.ReadUInt32();
					return;
				case 24:
					if (isLocalOrCentralZip64) {
						// this is optional signature, in this state we need to read Crc32
						stream.ReadUInt32();	// read signature
						this.Crc32				= stream.ReadUInt32();
						this.CompressedLength	= stream.ReadInt64();
						this.UncompressedLength	= stream.ReadInt64();
						return;
					}
					break;
			}

			// Signature skipped
			this.Crc32 = stream.ReadUInt32();
			this.Length = 4;
				   
			// Signature
			if (this.Crc32 == DataDescriptor.Signature)
				if (stream.Position + (localIsZip64 ? MinZip64Length : MinLength) <= maxPosition) {
					this.Crc32 = stream.ReadUInt32();
					this.Length += 4;
				}
			   
			// Values
			if (isLocalOrCentralZip64 && stream.Position + 2 * 8 <= maxPosition) {
				this.CompressedLength	= stream.ReadInt64();
				this.UncompressedLength	= stream.ReadInt64();
				this.Length += 2 * 8;
			} else {
				this.CompressedLength	= stream.ReadUInt32();
				this.UncompressedLength	= stream.ReadUInt32();
				this.Length += 2 * 4;
			}
		}

		public void Write(LittleEndianStream stream) {
			// The signature is always written, so the written length matches the Length computed
			// in the writing constructor.
			stream.WriteUInt32(Signature);
			stream.WriteUInt32(this.Crc32);
			if (this.IsZip64) {
				stream.WriteInt64(this.CompressedLength);
				stream.WriteInt64(this.UncompressedLength);
			} else {
				stream.WriteUInt32((uint)this.CompressedLength);
				stream.WriteUInt32((uint)this.UncompressedLength);
			}
		}
	}
}
