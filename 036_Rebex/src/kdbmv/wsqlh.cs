using Rebex.IO.Compression;

namespace kdbmv
{
	/// <summary>
	/// Describes Data descriptor for ZIP files. For defails see 4.3.9 at
	/// http://www.pkware.com/documents/casestudies/APPNOTE.TXT
	/// </summary>
	internal class wsqlh
	{
		/// <summary>
		/// Data descriptor signature.
		/// </summary>
		public const uint ghvvg = 0x08074B50;

		/// <summary>
		/// Data descriptor variable part size without check for Zip64.
		/// </summary>
		private const int DescriptorLength = 12;

		/// <summary>
		/// Data descriptor variable part size with check for Zip64.
		/// </summary>
		private const int Zip64DescriptorLength = 20;

		/// <summary>
		/// Gets a value indicating whether the file is (or should be) zip64.
		/// </summary>
		public readonly bool vwnqh;

		/// <summary>
		/// Gets CRC32 contained within data descriptor.
		/// </summary>
		public readonly uint moena;

		/// <summary>
		/// Gets compressed data size contained within data descriptor.
		/// </summary>
		public readonly long amdeg;

		/// <summary>
		/// Gets uncompressed data size contained within data descriptor.
		/// </summary>
		public readonly long qiukl;

		/// <summary>
		/// Gets the data descriptor length as it is contained within archive.
		/// </summary>
		public readonly int zvkqu;

		/// <summary>
		/// The empty descriptor has zero length, which the length sums and sfgfv treat as having no
		/// descriptor.
		/// </summary>
		public wsqlh() { }

		/// <summary>
		/// Creates new instance of Data descriptor, sets default values.
		/// </summary>
		/// <param name="isZip64">Value indicating whether the file will be zip64 containing data were initially beyond the limits of the 32 bits (requires 4 bytes more).</param>
		/// <param name="crc32">CRC32 of a uncompressed data.</param>
		/// <param name="compressedLength">Compressed data length.</param>
		/// <param name="uncompressedLength">Uncompressed data length.</param>
		public wsqlh(bool isZip64, uint crc32, long compressedLength, long uncompressedLength)
		{
			vwnqh = isZip64;
			moena = crc32;
			amdeg = compressedLength;
			qiukl = uncompressedLength;
			// The written form always includes the 4-byte signature: 4+4+4+4=16 bytes, or
			// 4+4+8+8=24 with Zip64.
			zvkqu = isZip64 == false ? 16 : 24;
		}

		/// <summary>
		/// Reads header from the specified stream.
		/// </summary>
		/// <param name="stream">Stream to read from.</param>
		/// <param name="localIsZip64">Value indicating whether the file in which the descriptor resides has defined Zip64 extra fields (Data descriptor does not have to exist at all for ZIP64).</param>
		/// <param name="centralIsZip64">Value indicating whether the file has defined Zip64 extra fields (Data descriptor with CRC32 only (12 bytes) is not valid for Zip64).</param>
		public wsqlh(xbdkj stream, bool localIsZip64, bool centralIsZip64, long centralCompressedLength, long maxPosition)
		{
			// Requires the data plus at least a 12-byte descriptor to fit before maxPosition.
			if (((System.IO.Stream)stream).Position + centralCompressedLength + DescriptorLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Cannot read data descriptor. Compressed size refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));

			stream.Seek(centralCompressedLength, System.IO.SeekOrigin.Current);

			var isZip64 = localIsZip64 || centralIsZip64;
			var remaining = maxPosition - ((System.IO.Stream)stream).Position;
			// The descriptor layout is inferred from the bytes left before maxPosition, so
			// maxPosition must be the end of this entry. The 16- and 24-byte cases skip a leading
			// signature.
			this.zvkqu = (int)remaining;
			switch (remaining)
			{
				case DescriptorLength:
					this.moena = stream.kbusm();
					this.amdeg = stream.kbusm();
					this.qiukl = stream.kbusm();
					break;
				case 16:
					stream.kbusm();
					this.moena = stream.kbusm();
					this.amdeg = stream.kbusm();
					this.qiukl = stream.kbusm();
					break;
				case Zip64DescriptorLength:
					// A 20-byte remainder means Zip64 only when either header has a Zip64 field.
					// Otherwise it falls to the default branch, which reads the layout field by
					// field.
					if (isZip64)
					{
						this.moena = stream.kbusm();
						this.amdeg = stream.zwxvm();
						this.qiukl = stream.zwxvm();
						break;
					}
					goto default;
				case 24:
					if (isZip64)
					{
						stream.kbusm();
						this.moena = stream.kbusm();
						this.amdeg = stream.zwxvm();
						this.qiukl = stream.zwxvm();
						break;
					}
					goto default;
				default:
					this.moena = stream.kbusm();
					// The default branch counts its length from the bytes actually read, not from
					// the remaining space.
					this.zvkqu = 4; //4 bytes parsed till now
					if (this.moena == ghvvg)
					{
						// The first 4 bytes are treated as a signature only when a full descriptor
						// still fits after them. Otherwise they are kept as the CRC, since a CRC
						// can equal the signature value.
						if (((System.IO.Stream)stream).Position + (localIsZip64 == false ? DescriptorLength : Zip64DescriptorLength) <= maxPosition)
						{
							// found optional signature - reread CRC32
							this.moena = stream.kbusm();
							this.zvkqu += 4;
						}
					}
					// Reads 64-bit sizes only for Zip64 when 16 bytes remain, and otherwise falls
					// back to 32-bit sizes.
					if (isZip64 && ((System.IO.Stream)stream).Position + 16 <= maxPosition)
					{
						this.amdeg = stream.zwxvm();
						this.qiukl = stream.zwxvm();
						this.zvkqu += 16;
					}
					else
					{
						this.amdeg = stream.kbusm();
						this.qiukl = stream.kbusm();
						this.zvkqu += 8;
					}
					break;
			}
		}

		public void wvvhd(xbdkj stream)
		{
			// Always writes the signature, matching the 16 or 24 length set by the constructor.
			stream.wlmwt(ghvvg);
			stream.wlmwt((uint)this.moena);

			if (vwnqh)
			{
				stream.mpyuv(amdeg);
				stream.mpyuv(qiukl);
			}
			else
			{
				stream.wlmwt((uint)amdeg);
				stream.wlmwt((uint)qiukl);
			}
		}
	}
}
