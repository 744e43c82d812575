/*
 * Reads and writes the ZIP64 end-of-central-directory record through the owner's stream HE. The
 * record is a fixed 56-byte block that may be followed by extensible data. One constructor seeds
 * the fields from the owner's FE, AE, GE and ME values for a new record. The other locates and
 * parses an existing record that lies between a given offset and the classic
 * end-of-central-directory offset, and checks its stored size. Z writes the record at the offset
 * the locator GYR holds, then has the locator write itself, so the record and the locator end up
 * adjacent in that order.
 */
namespace Rebex.IO.Compression {

	internal class CYR {

		private const uint Signature = 0x06064B50;

		/// <summary>
		/// Fixed length of the record in bytes. The stored size field leaves out the 4-byte
		/// signature and the 8-byte size field itself, which is why R - 12 (44) is used throughout.
		/// </summary>
		public const long R = 56;
		private readonly Rebex.IO.Compression.SYR owner;
		public readonly long A; // complete size of the record (including the signature field and the length field itself)
		private long recordSize;
		private Rebex.IO.Compression.BHR versionMadeBy;
		private Rebex.IO.Compression.EHR madeByHost;
		public Rebex.IO.Compression.BHR Q;
		private uint diskNumber;
		private uint centralDirectoryDisk;
		public long U;
		public long L;
		public long O;
		public long N;
		private byte[] extensibleData;

		public CYR(Rebex.IO.Compression.SYR owner) {
			this.owner = owner;

			this.A = Rebex.IO.Compression.CYR.R;
			this.recordSize = Rebex.IO.Compression.CYR.R - 12;
			this.versionMadeBy = Rebex.IO.Compression.BHR.Q;
			this.Q = Rebex.IO.Compression.BHR.Q;
			this.U = owner.FE;
			this.L = owner.AE;
			this.O = owner.GE;
			this.N = owner.ME;
			this.extensibleData = new byte[0];
		}

		public CYR(Rebex.IO.Compression.SYR owner, long myOffset, long endOfCentralDirectoryOffset) {
			this.owner = owner;
			this.owner.HE.Seek(myOffset, System.IO.SeekOrigin.Begin);

			// find the record's signature
			long offsetToEnd = myOffset;
			// Last offset at which a full 56-byte record could start and still end at or before
			// the classic end-of-central-directory record.
			long endOffset = endOfCentralDirectoryOffset - CYR.R;
			if (myOffset > endOffset) {
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Offset in ZIP64 end-of-central-directory record refers to illegal position.", ArchiveProblemType.CorruptedArchive));
			}
			if (Rebex.IO.Compression.CYR.Signature != (int)this.owner.HE.DA()) {
				// When the signature is not at myOffset, ZA is asked for it, given endOffset and
				// the span back to myOffset. A negative result means it was not found; otherwise
				// the returned offset replaces myOffset as the record start.
				offsetToEnd = this.owner.HE.ZA(Rebex.IO.Compression.CYR.Signature, endOffset, endOffset - myOffset);
				if (offsetToEnd < 0) {
					throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("ZIP archive doesn't contain ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
				}
			}

			this.recordSize = this.owner.HE.UA();
			if (this.recordSize < Rebex.IO.Compression.CYR.R - 12) {
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Size in ZIP64 end-of-central-directory record is invalid.", ArchiveProblemType.CorruptedArchive));
			}
			// The version-made-by field is read as two single bytes: the version and the host.
			this.versionMadeBy = (Rebex.IO.Compression.BHR)(ushort)this.owner.HE.ReadByte();
			this.madeByHost = (Rebex.IO.Compression.EHR)(byte)this.owner.HE.ReadByte();
			this.Q = (Rebex.IO.Compression.BHR)this.owner.HE.TA();
			this.diskNumber = this.owner.HE.DA();
			this.centralDirectoryDisk = this.owner.HE.DA();
			this.U = this.owner.HE.UA();
			this.L = this.owner.HE.UA();
			this.O = this.owner.HE.UA();
			this.N = this.owner.HE.UA();
			// end is the start plus the stored size, which is 12 bytes short of the true end
			// because the size leaves out the signature and the size field.
			long end = offsetToEnd + this.recordSize;
			if (end > endOfCentralDirectoryOffset) {
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Size in ZIP64 end-of-central-directory record refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
			}
			// An end equal to the end-of-directory offset, or 12 bytes short of it with a size of
			// 44, means there is no extensible data.
			if (end == endOfCentralDirectoryOffset
				|| (end + 12 == endOfCentralDirectoryOffset
					&& this.recordSize == Rebex.IO.Compression.CYR.R - 12)) {
				this.extensibleData = new byte[0];
				this.A = Rebex.IO.Compression.CYR.R;
			}
			else {
				// Otherwise any gap of 12 bytes or more is taken in full as extensible data.
				if (end + 12 <= endOfCentralDirectoryOffset) {
					// Example: a record at 1000 with stored size 60 and the classic record at 1072
					// gives end 1060; 1072 fits, so end becomes 1072, A becomes 72 and 16 bytes of
					// extensible data are read.
					end += 12;
				}

				this.A = end - offsetToEnd;

				// at most 8 MB of extensible data
				if (this.A - Rebex.IO.Compression.CYR.R > 8388608) {
					throw new Rebex.IO.Compression.ZipException("ZIP64 end-of-central-directory record is too long.", ArchiveProblemType.UnsupportedFeature);
				}
				// recordSize is recomputed from A so that Z writes a size that matches the data
				// actually kept.
				this.recordSize = this.A - 12;
				this.extensibleData = new byte[this.A - Rebex.IO.Compression.CYR.R];
				long ignoreResult = this.owner.HE.Read(this.extensibleData, 0, this.extensibleData.Length);
			}
		}

		/// <summary>
		/// The stream must already sit at footer.A, the offset the locator stores for this record;
		/// writing anywhere else would leave the locator pointing at other bytes.
		/// </summary>
		public void Z(Rebex.IO.Compression.GYR footer) {

			// be sure we are at the right position
			if (this.owner.HE.Position != footer.A) {
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Position within the stream is invalid.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}

			// writes the header of this ZIP64 EOCD
			this.owner.HE.OA(Rebex.IO.Compression.CYR.Signature);
			this.owner.HE.NA(this.recordSize);

			// writes the content of this ZIP64 EOCD
			((System.IO.Stream)this.owner.HE).WriteByte((byte)(ushort)this.versionMadeBy);
			((System.IO.Stream)this.owner.HE).WriteByte((byte)this.madeByHost);
			this.owner.HE.LA((ushort)this.Q);
			this.owner.HE.OA(this.diskNumber);
			this.owner.HE.OA(this.centralDirectoryDisk);
			this.owner.HE.NA(this.U);
			this.owner.HE.NA(this.L);
			this.owner.HE.NA(this.O);
			this.owner.HE.NA(this.N);

			// IJ_V : there may be an extensible structure for further details in zip64 format (future versions)
			if (this.extensibleData.Length > 0) {
				((System.IO.Stream)this.owner.HE).Write(this.extensibleData, 0, this.extensibleData.Length);
			}

			// The entry-count limit is checked only after the record bytes are written, but before
			// the locator is written.
			if (this.L > 2147483647) {
				throw new Rebex.IO.Compression.ZipException("Too many entries in the ZIP archive.", ArchiveProblemType.UnsupportedFeature);
			}

			// The locator is written directly after the record.
			footer.Q();
		}

	}

}
