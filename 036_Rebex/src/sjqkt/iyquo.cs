/*
 * Reads, rebuilds and writes the ZIP local file header of one archive item, and checks it against
 * the central-directory values held by the item info object. The header is filled either by owjjt,
 * which parses it from the archive stream, or by jnerx, which builds a fresh one from the item
 * info. noevl then copies the final CRC and sizes. blebu or hdwlr writes the header, and qqmvk
 * writes the data descriptor that follows the compressed data. The offset properties derive the
 * data start, data end and entry end from headerOffset, headerLength, compressedLength and the
 * descriptor length, and isModified marks changes that writeHeader has not yet written.
 */
using Rebex;
using Rebex.IO.Compression;
using System;
using System.IO;
using System.Text;

namespace sjqkt {
	internal class iyquo: llaza {
		public const uint bsotz = 0x04034b50;
		/// <summary>
		/// Size of the fixed part: signature 4 + version 1 + host 1 + flags 2 + method 2 + DOS time
		/// 4 + CRC 4 + two sizes 8 + two name/extra lengths 4 = 30 bytes.
		/// </summary>
		public const uint cblfj = 30;

		/// <summary>
		/// Offset first computed in the constructor; unlike headerOffset, hdwlr never changes it,
		/// so rkssk can detect a moved header.
		/// </summary>
		public long poadw;
		uint headerLength;
		bool isModified;
		ehuzi flags;
		dznbw versionNeeded;
		deudb hostSystem;
		uint dosDateTime;
		uint crc32;
		long compressedLength;
		long uncompressedLength;
		ushort fileNameLength;
		ushort extraFieldLength;
		byte[] fileName;
		lmwzy extraFields;
		ogzot dataDescriptor;
		CompressionMethod compressionMethod;
		long headerOffset;
		pmhxj itemInfo;

		public ZipArchive vdzmy{
			get {return this.itemInfo.wciwg;}
		}

		public long kouwh{
			// Example: 1000 compressed bytes followed by a 16-byte descriptor gives 1016; with no
			// descriptor rxyzu is 0.
			get {return this.compressedLength + this.dataDescriptor.rxyzu;}
		}

		public long bnwaj{
			get {return this.headerOffset;}
		}

		public uint nmwxg{
			get {return this.headerLength;}
		}

		public long ciwuz{
			get {return this.headerLength + this.compressedLength + this.dataDescriptor.rxyzu;}
		}

		public uint avger{
			// Header length recomputed from the current name and extra lengths, e.g. an 8-byte
			// name and 20 bytes of extra fields give 30 + 8 + 20 = 58.
			get {return cblfj + this.fileNameLength + this.extraFieldLength;}
		}

		public long hhtfa{
			get {return this.avger + this.compressedLength + this.dataDescriptor.rxyzu;}
		}

		public long qjbdd{
			// Start of the compressed data; yegwm below is where it ends and any descriptor
			// begins.
			get {return this.headerOffset + this.headerLength;}
		}

		public long yegwm{
			get {return this.headerOffset + this.headerLength + this.compressedLength;}
		}

		public long vhpig{
			get {return this.headerOffset + this.headerLength + this.compressedLength + this.dataDescriptor.rxyzu;}
		}

		public long qoeks{
			get {return this.poadw + this.avger;}
		}

		public long opasj{
			get {return this.poadw + this.avger;}
		}

		public long oovle{
			get {return this.poadw + this.avger + this.compressedLength + this.dataDescriptor.rxyzu;}
		}

		public bool rkssk{
			// True when the header has moved from its original offset or its stored length no
			// longer matches the recomputed one.
			get {return this.headerOffset != this.poadw || this.headerLength != this.avger;}
		}

		public bool fdzrc {
			get {
				return this.isModified;
			}
		}

		bool hasZip64{
			get {return this.extraFields != null && this.extraFields.ecccl != null;}
		}

		uint compressedLengthField{
			// When the Zip64 extra field carries the size, the 32-bit field holds 0xFFFFFFFF as a
			// marker; otherwise the size is truncated to 32 bits.
			get {return this.hasZip64 && this.extraFields.ecccl.natmf.HasValue ? uint.MaxValue : (uint)this.compressedLength;}
		}

		uint uncompressedLengthField{
			get {return this.hasZip64 && this.extraFields.ecccl.pmioq.HasValue ? uint.MaxValue : (uint)this.uncompressedLength;}
		}

		public long fwjnl{
			get {return this.compressedLength;}
		}

		public long dsxaw{
			get {return this.uncompressedLength;}
		}

		public ushort lixan{
			get {return this.fileNameLength;}
		}

		public void wzufd(byte[] name, ushort nameLength){
			// When itemInfo.bzjug is set, a name of a different length is ignored, so the header
			// length stays the same.
			if(this.itemInfo.bzjug && nameLength != this.fileNameLength)
				return;
			this.fileName = name;
			this.fileNameLength = nameLength;
			this.isModified = true;
		}

		internal byte[] tpiha(){
			return this.fileName;
		}

		public ehuzi srcll {
			get {
				return this.flags;
			}
		}

		public Encoding hlopu {
			get {return this.itemInfo.hlopu;}
		}

		public bool hdmnx(){
			// Copies the current name from the item info when its length differs, and for a moved
			// or resized header drops the descriptor flag and the wdkgo extra field. The return
			// value tells whether anything is still waiting to be written.
			if(this.fileNameLength != this.itemInfo.dyfkk){
				this.fileName = this.itemInfo.btspu;
				this.fileNameLength = this.itemInfo.dyfkk;
				this.isModified = true;
			}
			if(this.rkssk){
				if((this.flags & ehuzi.vxsfu) != 0 && this.itemInfo.uyaak != EncryptionAlgorithm.Zip20){
					// XOR clears the flag here because the test above has just shown it is set.
					this.flags ^= ehuzi.vxsfu;
					this.dataDescriptor = new ogzot();
					this.isModified = true;
				}
				if(this.extraFields.wdkgo != null){
					// Keeps extraFieldLength equal to the total length of the extra fields, which
					// writeHeader checks before it writes.
					this.extraFieldLength -= this.extraFields.wdkgo.nduyl;
					this.extraFields.yzmdl();
					this.isModified = true;
				}
			}
			return this.isModified;
		}

		public void kpank(DateTime lastWriteTime, uint dosTime){
			// The extended timestamp changes only when hzcng allows it (dsacn); the DOS time is
			// always replaced.
			if(this.extraFields.hzcng != null && this.extraFields.hzcng.dsacn)
				this.extraFields.hzcng.tehwc = lastWriteTime;
			this.dosDateTime = dosTime;
			this.isModified = true;
		}

		public void xswte(DateTime? time){
			if(this.extraFields.hzcng != null && this.extraFields.hzcng.jqeeu){
				this.extraFields.hzcng.tgvdi = time;
				this.isModified = true;
			}
		}

		public void qowgz(DateTime? time){
			if(this.extraFields.hzcng != null && this.extraFields.hzcng.wnyhb){
				this.extraFields.hzcng.vgolq = time;
				this.isModified = true;
			}
		}

		public iyquo(pmhxj info){
			this.itemInfo = info;
			// Both offsets start at the archive base offset plus the item's relative offset ajtrx.
			this.headerOffset = this.poadw = info.xgazj.jjppn.aamli + info.ajtrx;
		}

		public void hsesc(){
			// After this call, any member that reads itemInfo fails with a NullReferenceException.
			this.itemInfo = null;
		}

		/// <summary>
		/// limit is the highest stream position the header and descriptor may reach. Every length
		/// is checked against it before it is read, so corrupt values raise ZipException rather
		/// than reading past it.
		/// </summary>
		public void owjjt(long limit, bool restorePosition=true){
			ojrzm stream = this.itemInfo.xgazj.pnxvp;
			long originalPosition = stream.Position;
			try{
				stream.Seek(this.headerOffset, SeekOrigin.Begin);
				if(stream.Position + cblfj > limit)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Local file header refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive, this.itemInfo.xnugv, null));
				// A wrong signature means the offset does not point at a local file header.
				if(iyquo.bsotz != stream.tgpya())
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Offset to a local file header refers to an invalid position.", ArchiveProblemType.CorruptedArchive, this.itemInfo.xnugv, null));
				this.versionNeeded = (dznbw)stream.ReadByte();
				this.hostSystem = (deudb)stream.ReadByte();
				this.flags = (ehuzi)stream.pajzr();
				this.compressionMethod = (CompressionMethod)stream.pajzr();
				this.dosDateTime = stream.tgpya();
				this.crc32 = stream.tgpya();
				// These 32-bit values are kept in long fields so that the Zip64 or descriptor
				// values below can replace them.
				this.compressedLength = stream.tgpya();
				this.uncompressedLength = stream.tgpya();
				this.fileNameLength = stream.pajzr();
				this.extraFieldLength = stream.pajzr();
				if(stream.Position + this.fileNameLength > limit)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("File name length refers beyond the Local file header.", ArchiveProblemType.CorruptedArchive, this.itemInfo.xnugv, null));
				this.fileName = new byte[this.fileNameLength];
				stream.vhwqx(this.fileName, 0, this.fileNameLength);
				if(stream.Position + this.extraFieldLength > limit)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Extra field length refers beyond the Local file header.", ArchiveProblemType.CorruptedArchive, this.itemInfo.xnugv, null));
				this.extraFields = new lmwzy(this, stream, this.extraFieldLength);
				// General-purpose bit 3 (value 8) means the CRC and sizes come after the data in a
				// descriptor. The descriptor is located by skipping the compressed size taken from
				// the central directory (onxxs).
				if(((ushort)this.flags & 8) > 0){
					this.dataDescriptor = new ogzot(stream, this.extraFields.ecccl != null, this.itemInfo.lykwk != null && this.itemInfo.lykwk.ecccl != null, this.itemInfo.onxxs, limit);
					this.crc32 = this.dataDescriptor.ygjlm;
					this.compressedLength = this.dataDescriptor.smrcz;
					this.uncompressedLength = this.dataDescriptor.yeujb;
				}
				else{
					this.dataDescriptor = new ogzot();
					// Only the sizes present in the Zip64 field replace the 32-bit ones.
					if(this.extraFields.ecccl != null){
						if(this.extraFields.ecccl.natmf.HasValue)
							this.compressedLength = this.extraFields.ecccl.natmf.Value;
						if(this.extraFields.ecccl.pmioq.HasValue)
							this.uncompressedLength = this.extraFields.ecccl.pmioq.Value;
					}
				}
				// Each comparison with the central-directory values runs only if its bit is set in
				// the archive options.
				ZipLocalHeaderVerificationModes verificationMode = this.itemInfo.wciwg.Options.LocalHeaderVerificationMode;
				if((verificationMode & ZipLocalHeaderVerificationModes.Crc) != 0 && this.crc32 != this.itemInfo.wednh)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("CRC32 differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, this.itemInfo.xnugv, null));
				if((verificationMode & ZipLocalHeaderVerificationModes.CompressedLength) != 0 && this.compressedLength != this.itemInfo.onxxs)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, this.itemInfo.xnugv, null));
				if((verificationMode & ZipLocalHeaderVerificationModes.UncompressedLength) != 0 && this.uncompressedLength != this.itemInfo.tywpl)
					throw new ZipException("Uncompressed length differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, this.itemInfo.xnugv, null);
				// headerLength is set only after a successful parse; if an exception is thrown it
				// keeps its previous value.
				this.headerLength = this.avger;
			}
			finally{
				// The finally block restores the caller's stream position even when parsing
				// throws.
				if(restorePosition)
					stream.Seek(originalPosition, SeekOrigin.Begin);
			}
		}

		public void jnerx(bool option){
			// Only a header that has never been read or built can be filled, which is detected by
			// headerLength still being 0.
			if(this.headerLength != 0)
				throw new ZipException("Cannot perform operation. Header is already filled.", ArchiveProblemType.InternalError);
			this.versionNeeded = this.itemInfo.tgawi;
			this.hostSystem = this.itemInfo.fndwr;
			this.flags = this.itemInfo.nyhxl;
			this.compressionMethod = this.itemInfo.fzhgz;
			this.dosDateTime = this.itemInfo.cnljf;
			this.fileName = this.itemInfo.btspu;
			this.fileNameLength = this.itemInfo.dyfkk;
			this.extraFields = this.itemInfo.lykwk.quuzd(this, option);
			this.extraFieldLength = this.extraFields.tdpxz;
			this.dataDescriptor = new ogzot();
			this.headerLength = this.avger;
			this.isModified = true;
		}

		/// <summary>
		/// Copies the final CRC and sizes from the item info once the data is known. If the item
		/// needs Zip64 but has no Zip64 field, the 20-byte wdkgo placeholder is swapped for one.
		/// The check at the end requires the swap to keep extraFieldLength the same, so the header
		/// length does not change.
		/// </summary>
		public void noevl(){
			this.crc32 = this.itemInfo.wednh;
			this.compressedLength = this.itemInfo.onxxs;
			this.uncompressedLength = this.itemInfo.tywpl;
			if(this.extraFields.ecccl != null){
				this.extraFields.ecccl.natmf = this.itemInfo.onxxs;
				this.extraFields.ecccl.pmioq = this.itemInfo.tywpl;
			}
			else if(this.itemInfo.onxxs >= 0xFFFFFFFF || this.itemInfo.tywpl >= 0xFFFFFFFF){
				if(this.extraFields.wdkgo == null || this.extraFields.wdkgo.nduyl != 20)
					throw new ZipException("Cannot perform operation. Item should be in Zip64 format.", ArchiveProblemType.InternalError);
				this.extraFields.yzmdl();
				this.extraFields.wnkma();
				this.extraFields.ecccl.natmf = this.itemInfo.onxxs;
				this.extraFields.ecccl.pmioq = this.itemInfo.tywpl;
				this.versionNeeded = this.itemInfo.tgawi;
				this.hostSystem = this.itemInfo.fndwr;
				if(this.extraFieldLength != this.extraFields.tdpxz)
					throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
			}
			// The descriptor is rebuilt from the final values: 24 bytes with Zip64 and 16 without.
			if((this.flags & ehuzi.vxsfu) != 0)
				this.dataDescriptor = new ogzot(this.extraFields.ecccl != null, this.crc32, this.compressedLength, this.uncompressedLength);
		}

		public void qqmvk(){
			// Nothing is written when there is no descriptor (length 0); otherwise it goes
			// directly after the compressed data, at yegwm.
			if(this.dataDescriptor.rxyzu > 0){
				this.itemInfo.xgazj.pnxvp.Seek(this.yegwm, SeekOrigin.Begin);
				this.dataDescriptor.gytme(this.vdzmy.bfhlb);
				if(this.vdzmy.qkfdc(LogLevel.Debug))
					this.vdzmy.axfav(LogLevel.Debug, "Data descriptor written (name={0}; pos={1}; len={2}).", this.itemInfo.pvssy(), this.yegwm, this.vdzmy.bfhlb.Position - this.yegwm);
			}
		}

		public void blebu(){
			// Rewrites the header in place, which is only possible while its length still equals
			// the recomputed one.
			if(this.headerLength != this.avger)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
			this.vdzmy.bfhlb.Seek(this.headerOffset, SeekOrigin.Begin);
			this.writeHeader();
		}

		public void hdwlr(long offset, long dataStart){
			// Example: a header moved to offset 100 with avger 58 must have its data start at 158.
			if(offset + this.avger != dataStart)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
			this.headerOffset = offset;
			this.headerLength = this.avger;
			this.vdzmy.bfhlb.Seek(offset, SeekOrigin.Begin);
			this.writeHeader();
		}

		/// <summary>
		/// Before writing, the stream must already be at headerOffset, and the name and extra
		/// lengths must match their contents.
		/// </summary>
		void writeHeader(){
			if(this.headerOffset != this.vdzmy.bfhlb.Position)
				throw new ZipException("Cannot perform operation. Unexpected position within stream.", ArchiveProblemType.InternalError);
			if(this.fileNameLength != this.fileName.Length)
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);
			if(this.extraFieldLength != this.extraFields.tdpxz)
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
			ojrzm stream = this.vdzmy.bfhlb;
			stream.awgqm(0x04034b50);
			stream.WriteByte((byte)this.versionNeeded);
			stream.WriteByte((byte)this.hostSystem);
			stream.fsxtv((ushort)this.flags);
			stream.fsxtv((ushort)this.compressionMethod);
			stream.awgqm(this.dosDateTime);
			// With the descriptor flag set, the CRC and both sizes are written as zero because the
			// descriptor carries them.
			if(((ushort)this.flags & 8) > 0){
				stream.awgqm(0);
				stream.awgqm(0);
				stream.awgqm(0);
			}
			else{
				stream.awgqm(this.crc32);
				stream.awgqm(this.compressedLengthField);
				stream.awgqm(this.uncompressedLengthField);
			}
			stream.fsxtv(this.fileNameLength);
			stream.fsxtv(this.extraFieldLength);
			stream.Write(this.fileName, 0, this.fileNameLength);
			if(this.extraFieldLength > 0)
				this.extraFields.yspzd(stream);
			this.isModified = false;
			// Checks that exactly headerLength bytes were written.
			if(this.headerOffset + this.headerLength != this.vdzmy.bfhlb.Position)
				throw new ZipException("Corrupted header. Unexpected stream position after writing Local file header.", ArchiveProblemType.InternalError);
			if(this.vdzmy.qkfdc(LogLevel.Debug))
				this.vdzmy.axfav(LogLevel.Debug, "Local file header written (name={0}; pos={1}; len={2}; data-start={3}; data-end={4}; CD-offset={5}).", this.itemInfo.pvssy(), this.headerOffset, this.headerLength, this.qjbdd, this.yegwm, this.itemInfo.ajtrx);
		}

		public override string ToString(){
			return this.itemInfo.xnugv;
		}

		bool llaza.ldxrz {
			get {return false;}
		}

		uint llaza.zrvql {
			get {return this.compressedLengthField;}
		}

		uint llaza.vdjaj {
			get {return this.uncompressedLengthField;}
		}

		uint llaza.qxaxw {
			// A local header has no offset field of its own, so reading this member always throws.
			get {throw new ZipException("Cannot perform operation. Local header offset is not present.", ArchiveProblemType.InternalError);}
		}

		ushort llaza.yioxj {
			get {throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError);}
		}

		/// <summary>
		/// Merges the given extra fields, sets tlima (and vxsfu for Zip20 encryption), and
		/// recomputes headerLength so that later length checks match the new extra fields.
		/// </summary>
		public void pjztf(lmwzy fields){
			if(this.headerLength != this.avger)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			if (this.itemInfo.uyaak == EncryptionAlgorithm.Zip20)
				this.flags |= ehuzi.vxsfu;

			this.flags |= ehuzi.tlima;
			this.compressionMethod = this.itemInfo.fzhgz;
			this.extraFields.olpqo(fields);
			this.extraFieldLength = this.extraFields.tdpxz;
			this.headerLength = this.avger;
		}
	}
}
