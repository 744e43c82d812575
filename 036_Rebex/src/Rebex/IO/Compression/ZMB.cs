namespace Rebex.IO.Compression {
    /// <summary>
    /// Represents the Zip64 end of central directory record (also known as Zip64 EOCD).    
    /// </summary>
    internal  class ZMB {
        /// <summary>
        /// The Zip64 end of central directory record begins with this signature; U writes it and
        /// the reading constructor either finds it at the start position or searches for it before
        /// that position.
        /// </summary>
        private  const uint Signature = 0x06064b50;    
        /// <summary>
        /// The size of this structure when having no extensible data.
        /// </summary>
        internal  const long B = 56;
        
        private  readonly BNB endRecord;
        /// <summary>
        /// The total size of this structure (count of bytes from the start of this structure to the end).
        /// </summary>
        internal  readonly long D;
        
        // structure contents

        private  long recordSize;
        private  NNB versionMadeBy;
        private  MNB hostSystem;

        private  NNB versionNeeded;
        private  uint diskNumber;
        private  uint centralDirectoryDisk;
        internal  long N;
        internal long O;
        internal long Q;
        internal long R;

        private  byte[] extensibleData;        
        /// <summary>
        /// Initializes a new instance of <see cref="ZMB"/> for a given structure.
        /// </summary>
        /// <param name="record">The central directory info. This object must be loaded.</param>
        internal ZMB (BNB record)
        {
            endRecord = record;
            // A fresh record has no extensible data, so its total size equals the fixed 56-byte
            // size.
            D = B;
            // The stored size field excludes the 4-byte signature and the 8-byte size field
            // itself, so 56 - 12 = 44.
            recordSize = 44;
            versionMadeBy = NNB.J;
            versionNeeded = NNB.J;
            N = record.FB;
            O = record.HB;
            Q = record.KB;
            R = record.MB;
            extensibleData = new byte[0];
        }
        /// <summary>
        /// Initializes a new instance of <see cref="ZMB"/> for an instance read from an archive.
        /// </summary>
        /// <param name="record">The central directory info. This object must be loaded.</param>
        /// <param name="start">The start position from which the structure should be read (i.e. start of the record).</param>
        /// <param name="limit">The end of search - this instance must be stored before the given offset.</param>
        internal ZMB (BNB record, long start, long limit)
        {
            this.endRecord = record;
            long position = this.endRecord.BB.Seek(start, System.IO.SeekOrigin.Begin);
            long recordStart = start;
            // The fixed 56-byte part must fit before the limit, so the latest possible start is
            // limit - 56.
            long lastStart = limit - ZMB.B;
            if (start > lastStart) {
				throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(23800), ArchiveProblemType.CorruptedArchive));
            }
            // When the signature is not at the given start, the record is searched for backwards
            // from the latest possible start, over at most lastStart - start bytes.
            if (Signature != this.endRecord.BB.EB()) {
				// nemusi byt primo tady, ale muze byt i pred nim
                recordStart = this.endRecord.BB.KB(
						Signature, lastStart, lastStart - start);
				if (recordStart < 0) {
					throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(23952), ArchiveProblemType.CorruptedArchive));
				}
            }
            // A size below 44 cannot hold the fixed fields that follow, so the record is rejected.
            recordSize = this.endRecord.BB.FB();
            if (recordSize < 44) {
				throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(24086), ArchiveProblemType.CorruptedArchive));
            }
            versionMadeBy = (NNB)this.endRecord.BB.ReadByte();
            hostSystem = (MNB)this.endRecord.BB.ReadByte();
            versionNeeded = (NNB)this.endRecord.BB.DB();
            diskNumber = this.endRecord.BB.EB();
            centralDirectoryDisk = this.endRecord.BB.EB();
            N = this.endRecord.BB.FB();
            O = this.endRecord.BB.FB();
            Q = this.endRecord.BB.FB();
            R = this.endRecord.BB.FB();
            // The record has to end before the locator that follows it; a record running past the
            // limit is treated as corrupted.
            long recordEnd = recordStart + recordSize;
            if (recordEnd > limit) {       
				throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(24201), ArchiveProblemType.CorruptedArchive));
            }
			// The record is treated as plain when it ends exactly at the limit, or when adding the
			// 12 bytes excluded by the size field brings it exactly to the limit at a size of 44.
			if (recordEnd == limit || (recordEnd + 12 == limit && recordSize == 44)) {
	            extensibleData = new byte[0];
				D = ZMB.B;
				return;
			}
			// In every other case the 12 bytes excluded by the size field are counted, so D spans
			// the signature, the size field and the body.
			if (recordEnd + 12 <= limit) {
				recordEnd += 12;
			}
			D = recordEnd - recordStart;
            // Extensible data above 8 MiB (8388608 bytes) is refused instead of being loaded into
            // memory.
            if (D - ZMB.B > 8388608) {
				throw new ZipException(global::A.IOB.B(24373), ArchiveProblemType.UnsupportedFeature);
            }
            // The size field is recomputed from D, so a later U writes a value consistent with the
            // extensible data it also writes.
            recordSize = D - 12;
            extensibleData = new byte[D - ZMB.B];
            int read = this.endRecord.BB.Read(extensibleData, 0, extensibleData.Length);
        }

        /// <summary>
        /// Writes this record into central directory.
        /// </summary>
        /// <param name="locator">The locator pointing at this record.</param>
        internal  void U (ANB locator)
        {
            // The stream must already be positioned where the locator says this record starts;
            // otherwise the locator would point at the wrong bytes.
            if (endRecord.BB.Position != locator.D) {
				throw new ZipException(global::A.IOB.B(23597), ArchiveProblemType.InternalError);
            }
            
            endRecord.BB.HB(Signature);
            endRecord.BB.IB(recordSize);
            endRecord.BB.WriteByte((byte)versionMadeBy);
            endRecord.BB.WriteByte((byte)hostSystem);
            endRecord.BB.GB((byte)versionNeeded);
            endRecord.BB.HB(diskNumber);
            endRecord.BB.HB(centralDirectoryDisk);
            endRecord.BB.IB(N);
            endRecord.BB.IB(O);
            endRecord.BB.IB(Q);
            endRecord.BB.IB(R);

            if (extensibleData.Length > 0) {
                endRecord.BB.Write(extensibleData, 0, extensibleData.Length);
            }

            // The check runs after the record bytes are written, so an entry count above
            // int.MaxValue fails with those bytes already in the stream and without the locator.
            if (O > int.MaxValue) {
				throw new ZipException(global::A.IOB.B(23727), ArchiveProblemType.UnsupportedFeature);
            }

            // The locator is written directly after the record, and it must immediately precede
            // the end of central directory record.
            locator.I();
        }
    }
}
