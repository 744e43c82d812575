/*
 * Holds a ZIP data descriptor, the CRC and sizes that follow an item's compressed data. It is
 * either empty (rxyzu 0), built from known values for writing by gytme, or parsed from the archive
 * stream. rxyzu is its length in bytes on disk.
 */
using Rebex.IO.Compression;
using System.IO;

namespace sjqkt{
	internal class ogzot{
		/// <summary>
		/// Optional signature that may come first in a descriptor.
		/// </summary>
		public const uint cakkl = 0x08074b50;

		const int ShortLength = 12;
		const int LongLength = 20;

		public readonly int rxyzu = 0;
		public readonly bool ohjlk;
		public readonly uint ygjlm;
		public readonly long smrcz;
		public readonly long yeujb;

		public ogzot(){
		}

		public ogzot(bool zip64, uint crc, long compressed, long uncompressed){
			this.ohjlk = zip64;
			this.ygjlm = crc;
			this.smrcz = compressed;
			this.yeujb = uncompressed;
			// Signature 4 + CRC 4 + two 8-byte sizes = 24; with 4-byte sizes it is 16.
			this.rxyzu = zip64 ? 24 : 16;
		}

		public ogzot(ojrzm stream, bool localZip64, bool centralZip64, long compressedLength, long limit){
			if(stream.Position + compressedLength + ShortLength > limit)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Cannot read data descriptor. Compressed size refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
			stream.Seek(compressedLength, SeekOrigin.Current);
			bool zip64 = localZip64 || centralZip64;
			// The bytes left up to limit decide the layout: 12 is CRC plus 32-bit sizes, and 16 is
			// the same after a signature. With Zip64, 20 is CRC plus 64-bit sizes, and 24 is the
			// same after a signature.
			long remaining = limit - stream.Position;
			this.rxyzu = (int)remaining;
			if(remaining == ShortLength){
				this.ygjlm = stream.tgpya();
				this.smrcz = stream.tgpya();
				this.yeujb = stream.tgpya();
				return;
			}
			if(remaining == 16){
				// Skips the signature.
				stream.tgpya();
				this.ygjlm = stream.tgpya();
				this.smrcz = stream.tgpya();
				this.yeujb = stream.tgpya();
				return;
			}
			if(remaining == LongLength && zip64){
				this.ygjlm = stream.tgpya();
				this.smrcz = stream.nseet();
				this.yeujb = stream.nseet();
				return;
			}
			if(remaining == 24 && zip64){
				stream.tgpya();
				this.ygjlm = stream.tgpya();
				this.smrcz = stream.nseet();
				this.yeujb = stream.nseet();
				return;
			}
			// Any other remaining length: if the first word equals the signature and enough bytes
			// follow, the next word is taken as the CRC. Example: 30 bytes left, no Zip64, gives 4
			// + 4 + 8 = 16.
			this.ygjlm = stream.tgpya();
			this.rxyzu = 4;
			if(this.ygjlm == cakkl){
				if(stream.Position + (localZip64 ? LongLength : ShortLength) <= limit){
					this.ygjlm = stream.tgpya();
					this.rxyzu += 4;
				}
			}
			// 64-bit sizes are read only when at least 16 bytes remain.
			if(zip64 && stream.Position + 16 <= limit){
				this.smrcz = stream.nseet();
				this.yeujb = stream.nseet();
				this.rxyzu += 16;
			}
			else{
				this.smrcz = stream.tgpya();
				this.yeujb = stream.tgpya();
				this.rxyzu += 8;
			}
		}

		public void gytme(ojrzm stream){
			stream.awgqm(0x08074B50);
			stream.awgqm(this.ygjlm);
			// The size width follows the zip64 choice made at construction.
			if(this.ohjlk){
				stream.lpgma(this.smrcz);
				stream.lpgma(this.yeujb);
			}
			else{
				stream.awgqm((uint)this.smrcz);
				stream.awgqm((uint)this.yeujb);
			}
		}
	}
}
