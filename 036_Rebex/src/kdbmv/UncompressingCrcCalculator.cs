/*
 * Computes the CRC32 of a ZIP item's uncompressed data from the item bytes written to it. The
 * constructor picks the route by compression method. Stored data goes straight into a
 * CrcOnlyStream, while Deflate and Deflate64 data pass through a write-mode DecompressionStream
 * that wraps that same CrcOnlyStream. CrcOnlyStream keeps no bytes and only feeds them to its
 * cthjn, whose kbnim is read back as Crc32.
 */
using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression.Streams;
using Rebex.IO.Compression;

namespace kdbmv
{
    internal class UncompressingCrcCalculator
    {
        #region Nested Classes

        /// <summary>
        /// This is built over Stream.Null. Its Write override replaces writing with a CRC update,
        /// so no bytes are stored anywhere.
        /// </summary>
        private class CrcOnlyStream : ebaww
        {
            cthjn crc;

            /// <summary>
            /// CRC32 algorithm object.
            /// </summary>
            public cthjn Crc
            {
                get { return crc; }
                private set { crc = value; }
            }

            /// <summary>
            /// Class constructor.
            /// </summary>
            public CrcOnlyStream() : base(Stream.Null)
            {
                Crc = new cthjn();
            }

            /// <summary>
            /// WRITE data -> do NOT write data, just calculate CRC from it.
            /// </summary>
            public override void Write(byte[] buffer, int offset, int count)
            {
                // calculate CRC:
                Crc.Process(buffer, offset, count);
            }
        }
        #endregion

        #region Private Fields

        Stream stream;
        CrcOnlyStream crcStream;

        #endregion

        #region Properties

        /// <summary>
        /// CRC (CRC32) value calculated of uncompressed data.
        /// </summary>
        public long Crc32
        {
            // This can be read at any time, but it covers only the bytes that have reached
            // crcStream so far.
            get { return crcStream.Crc.kbnim; }
        }

        #endregion

        #region Class Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public UncompressingCrcCalculator(wvmvx fileItem)
        {
            crcStream = new CrcOnlyStream();

            // Any method other than Store, Deflate or Deflate64 falls out of the switch and throws
            // a ZipException with InternalError.
            switch (fileItem.olryv)
            {
                case CompressionMethod.Store:
                    stream = crcStream;
                    return;
                case CompressionMethod.Deflate:
                case CompressionMethod.Deflate64:
                    // Deflate64 uses the Deflate format here, and the item's actual method from
                    // olryv is passed as the last argument.
                    stream = new DecompressionStream(crcStream, OpenMode.Write, CompressionFormat.Deflate, fileItem.olryv);
                    return;
            }
            throw new ZipException("Cannot perform operation. Unsupported compression method.", ArchiveProblemType.InternalError);
        }

        #endregion

        #region Methods

        public void Write(byte[] buffer, int offset, int count)
        {
            // For Store this writes straight into crcStream. For Deflate and Deflate64 it writes
            // into the DecompressionStream built over crcStream.
            this.stream.Write(buffer, offset, count);
        }

        #endregion
    }
}
