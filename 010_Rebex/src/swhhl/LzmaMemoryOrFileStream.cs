/*
 * Keeps stream data in an LzmaMemoryStream until a write or SetLength would bring it to
 * FileThreshold bytes, then moves the content to a wotdv stream, and moves it back into memory
 * once a requested length drops to MemoryLimit or below. Stream and yujmi members forward to
 * whichever backing stream is current. Write and SetLength first call PrepareLength, which
 * switches storage and extends the length, so the data lands on the storage chosen for the final
 * size.
 */
namespace swhhl
{
    using System.IO;

    internal class LzmaMemoryOrFileStream : Stream, yujmi
    {
        /// <summary>
        /// Moving back needs 32 KB or less while moving out needs 64 KB, so lengths in between stay
        /// where they are instead of copying back and forth on each call.
        /// </summary>
        public const int MemoryLimit = 32 * 1024;
        public const int FileThreshold = 64 * 1024;

        /// <summary>
        /// A switch replaces currentStream and currentContent together; memoryStream is created
        /// once and reused after each reset.
        /// </summary>
        private Stream currentStream;
        private yujmi currentContent;
        private wotdv fileStream;
        private readonly LzmaMemoryStream memoryStream;
        private StorageKind storage;
        private bool isDisposed;

        public LzmaMemoryOrFileStream() {
            currentContent = memoryStream = new LzmaMemoryStream();
            currentStream = memoryStream;
            fileStream = null;
            storage = StorageKind.Memory;
            isDisposed = false;
        }

        /// <summary>
        /// Gets a value indicating whether the current stream supports reading.
        /// </summary>
        public override bool CanRead => currentStream.CanRead;

        /// <summary>
        /// Gets a value indicating whether the current stream supports seeking.
        /// </summary>
        public override bool CanSeek => currentStream.CanSeek;

        /// <summary>
        /// Gets a value indicating whether the current stream supports writing.
        /// </summary>
        public override bool CanWrite => currentStream.CanWrite;

        /// <summary>
        /// Gets stream length in bytes.
        /// </summary>
        public override long Length => currentStream.Length;

        /// <summary>
        /// Gets or sets the position within the current stream.
        /// </summary>
        public override long Position
        {
            get => currentStream.Position;
            set => currentStream.Position = value;
        }

        public virtual long novfp => currentContent.novfp;

        public StorageKind Storage => storage;

        public Stream CurrentStream => currentStream;

        public override void Flush() {
            currentStream.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin) {
            return currentStream.Seek(offset, origin);
        }

        public override void SetLength(long value) {
            PrepareLength(value);

            currentStream.SetLength(value);
        }

        public override int Read(byte[] buffer, int offset, int count) {
            return currentStream.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count) {
            // Example: at Length 60000 and Position 60000, writing 8192 bytes gives an estimate of
            // 68192, which reaches 65536, so the content moves to the wotdv stream before the
            // bytes are written.
            PrepareLength(System.Math.Max(Length, Position + count));

            currentStream.Write(buffer, offset, count);
        }

        public virtual byte[] spxbl() {
            return currentContent.spxbl();
        }

        public void ywunt(Stream targetStream) {
            currentContent.ywunt(targetStream);
        }

        public virtual byte piyhb(long index) {
            return currentContent.piyhb(index);
        }

        protected override void Dispose(bool disposing) {
            // Afterwards currentStream is the disposed memory stream, so Length, Position, Read
            // and Write throw ObjectDisposedException and the Can* properties return false.
            if (disposing) {
                memoryStream.Dispose();
                currentStream = memoryStream;
                storage = StorageKind.Memory;

                if (fileStream != null) {
                    fileStream.Dispose();
                }

                isDisposed = true;
            }

            base.Dispose(disposing);
        }

        private void PrepareLength(long estimatedLength) {
            if (!isDisposed) {
                if (IsInMemory() && estimatedLength >= FileThreshold) {
                    SwitchToFile();
                }

                // Only a shrinking SetLength reaches this branch, because Write never estimates
                // below the current Length.
                if (IsInFile() && estimatedLength <= MemoryLimit) {
                    SwitchToMemory(estimatedLength);
                }
            }

            if (currentStream.Length < estimatedLength) {
                currentStream.SetLength(estimatedLength);
            }
        }

        private bool IsInFile() {
            return storage == StorageKind.File;
        }

        private bool IsInMemory() {
            return storage == StorageKind.Memory;
        }

        private void SwitchToMemory(long estimatedLength) {
            // Truncating first copies only the bytes that survive: with 100000 bytes held,
            // SetLength(10000) cuts the wotdv stream to 10000 bytes, copies those into memory and
            // disposes it.
            fileStream.SetLength(estimatedLength);

            CopyContentTo(memoryStream);

            currentStream = memoryStream;
            currentContent = memoryStream;
            fileStream.Dispose();
            fileStream = null;
            storage = StorageKind.Memory;
        }

        private void SwitchToFile() {
            fileStream = new wotdv();

            CopyContentTo(fileStream);

            currentStream = fileStream;
            currentContent = fileStream;
            storage = StorageKind.File;
            // Reset hands the memory buffer back to its allocator and sets the position to zero,
            // so a later move back writes from the start.
            memoryStream.Reset();
        }

        private void CopyContentTo(Stream target) {
            // The source is rewound so the whole content is copied, and the saved position is put
            // on the target so the caller's place survives the switch.
            long position = currentStream.Position;
            currentStream.Position = 0;
            mudti.oiwue(currentStream, target);
            target.Position = position;
        }

        public enum StorageKind
        {
            None,
            Memory,
            File
        }
    }
}
