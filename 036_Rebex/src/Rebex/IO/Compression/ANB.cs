namespace Rebex.IO.Compression {
    /// <summary>
    /// Represents the Zip64 end of central directory locator (also known as Zip64 EOCD locator).    
    /// </summary>
    internal  class ANB {
        /// <summary>
        /// The Zip64 locator has a fixed 20-byte layout: signature, disk number, offset of the
        /// Zip64 record, and total disk count.
        /// </summary>
        private  const uint Signature = 0x07064b50;    
        /// <summary>
        /// The size of this structure.
        /// </summary>
        internal  const long B = 20;

        private uint diskWithRecord;
        /// <summary>
        /// D is the absolute position of the Zip64 record; the record's reader seeks to it and U
        /// checks the stream position against it.
        /// </summary>
        internal long D;
        private uint totalDisks;

        private readonly BNB endRecord;

        internal  ANB (BNB record)
        {
            endRecord = record;
            // A newly built archive is a single volume, so the total disk count starts at 1.
            totalDisks = 1;
        }
        internal  ANB (BNB record, long start)
        {
            endRecord = record;
            long position = endRecord.BB.Seek(start, System.IO.SeekOrigin.Begin);
            if (Signature != endRecord.BB.EB()) {
				throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(24474), ArchiveProblemType.CorruptedArchive));
            }

            diskWithRecord = endRecord.BB.EB();
            D = endRecord.BB.FB();
            totalDisks = endRecord.BB.EB();

            // Only single-volume archives are accepted: the record must be on disk 0 and exactly
            // one disk may exist.
            if (diskWithRecord > 0 || totalDisks != 1) {
				throw new ZipException(global::A.IOB.B(24575), ArchiveProblemType.UnsupportedFeature);
            }
        }
        /// <summary>
        /// Writes this instance into the output stream.
        /// </summary>
        internal  void I ()
        {
            endRecord.BB.HB(Signature);
            endRecord.BB.HB(diskWithRecord);
            endRecord.BB.IB(D);
            endRecord.BB.HB(totalDisks);
        }
    }
}
