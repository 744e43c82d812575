namespace Rebex.IO.Compression {

	/// <summary>
	/// The ZIP64 end-of-central-directory locator, a fixed 20 bytes: signature, disk, 8-byte offset
	/// and disk count.
	/// </summary>
	internal class GYR {

		private const uint Signature = 0x07064B50; // J_V : 4 bytes location - the number of the disk with ZIP64 end-of-central-directory record used by the EOCD64 Locator
		// C_V : 8 bytes location - the relative offset of the EOCD64 used by the EOCD64 Locator
		// C_V : 4 bytes location - the total number of disks used by the EOCD64 Locator

		public const long R = 20;
		private uint diskNumber;
		public long A;
		private uint totalDisks;
		private readonly Rebex.IO.Compression.SYR owner;

		public GYR(Rebex.IO.Compression.SYR owner) {
			this.owner = owner;
			// A new locator describes a single-disk archive.
			this.totalDisks = 1;
		}

		public GYR(Rebex.IO.Compression.SYR owner, long myOffset) {
			this.owner = owner;
			long ignoreResult = this.owner.HE.Seek(myOffset, System.IO.SeekOrigin.Begin);
			if (Rebex.IO.Compression.GYR.Signature != (int)this.owner.HE.DA()) {
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Cannot find ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
			}
			this.diskNumber = this.owner.HE.DA();
			this.A = this.owner.HE.UA();
			this.totalDisks = this.owner.HE.DA();
			if (this.diskNumber > 0 || this.totalDisks > 1) {
				// multidisk archives not supported
				throw new Rebex.IO.Compression.ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
			}
		}

		/// <summary>
		/// Probes for the locator signature; a negative offset is treated as absent.
		/// </summary>
		public static bool M(Rebex.IO.Compression.SYR owner, long myOffset) {
			if (myOffset < 0) {
				return false;
			}
			long ignoreResult = owner.HE.Seek(myOffset, System.IO.SeekOrigin.Begin);
			// Reading moves the stream position, so callers must seek again afterwards.
			return Rebex.IO.Compression.GYR.Signature == (int)owner.HE.DA();
		}

		public void Q() {

			// writes the header of this ZIP64 EOCD Locator
			this.owner.HE.OA(Rebex.IO.Compression.GYR.Signature);

			// IJ_V : writes data of this ZIP64 EOCD Locator
			this.owner.HE.OA(this.diskNumber);
			this.owner.HE.NA(this.A);
			this.owner.HE.OA(this.totalDisks);
		}

	}

}
