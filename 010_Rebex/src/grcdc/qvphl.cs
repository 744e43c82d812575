using System;
using System.IO;

namespace grcdc
{
    /// <summary>
    /// Represents a stream that keeps its content in memory and moves it to a file stream
    /// when it grows large.
    /// </summary>
    internal class qvphl : global::System.IO.Stream, grcdc.envmu
    {
        /// <summary>
        /// Specifies the length at or below which the content is moved back from the file stream to memory.
        /// </summary>
        public const int rpnis = 32768;

        /// <summary>
        /// Specifies the length at or above which the content is moved from memory to a file stream.
        /// </summary>
        public const int flhiw = 65536;

        private global::System.IO.Stream current;

        private grcdc.envmu currentContent;

        private grcdc.ztxzl fileStream;

        private readonly grcdc.suomp memoryStream;

        private qvphl.hhiap storage;

        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="qvphl" /> class.
        /// </summary>
        public qvphl()
        {
            // Content always starts in memory.
            currentContent = memoryStream = new suomp();
            current = memoryStream;
            fileStream = null;
            storage = hhiap.adrgo;
            disposed = false;
        }

        /// <inheritdoc />
        public override bool CanRead => current.CanRead;

        /// <inheritdoc />
        public override bool CanSeek => current.CanSeek;

        /// <inheritdoc />
        public override bool CanWrite => current.CanWrite;

        /// <inheritdoc />
        public override long Length => current.Length;

        /// <inheritdoc />
        public override long Position
        {
            get
            {
                return current.Position;
            }
            set
            {
                current.Position = value;
            }
        }

        /// <summary>
        /// Returns the number of bytes allocated to store the buffer.
        /// </summary>
        public virtual long mrmul => currentContent.mrmul;

        /// <summary>
        /// Gets the current storage of stream content.
        /// </summary>
        public qvphl.hhiap kmdxu => storage;

        /// <summary>
        /// Returns the file stream or memory if they are used as a storage for the buffer.
        /// </summary>
        public global::System.IO.Stream eesbg => current;

        /// <inheritdoc />
        public override void Flush()
        {
            current.Flush();
        }

        /// <inheritdoc />
        public override long Seek(long offset, global::System.IO.SeekOrigin origin)
        {
            return current.Seek(offset, origin);
        }

        /// <inheritdoc />
        public override void SetLength(long value)
        {
            // Storage is chosen before truncating or extending, so a large length goes to the file
            // and a length of 32768 or less comes back to memory.
            EnsureStorage(value);
            current.SetLength(value);
        }

        /// <inheritdoc />
        public override int Read(byte[] buffer, int offset, int count)
        {
            return current.Read(buffer, offset, count);
        }

        /// <inheritdoc />
        public override void Write(byte[] buffer, int offset, int count)
        {
            // The expected length is the larger of the current length and the end of the write.
            // For example, length 60000 with position 60000 and count 8000 gives 68000, which is
            // at least 65536, so the content moves to the file before the write.
            EnsureStorage(global::System.Math.Max(Length, Position + (long) count));
            current.Write(buffer, offset, count);
        }

        public virtual byte[] tslmd()
        {
            return currentContent.tslmd();
        }

        /// <inheritdoc />
        public void kkkjf(global::System.IO.Stream destination)
        {
            currentContent.kkkjf(destination);
        }

        /// <summary>
        /// Returns the content of the stream at a given position.
        /// </summary>
        /// <param name="index">The position of the content to return.</param>
        /// <returns>The byte at the position <paramref name="index" />.</returns>
        public virtual byte thiki(long index)
        {
            return currentContent.thiki(index);
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            while (disposing)
            {
                // current is reset to the disposed memory stream, so later calls throw
                // ObjectDisposedException from it.
                memoryStream.Dispose();
                current = memoryStream;
                storage = hhiap.adrgo;
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }

                disposed = true;
                break;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Switches the storage of the stream according to the expected length and extends the stream to it.
        /// </summary>
        /// <param name="length">The new length of the stream.</param>
        private void EnsureStorage(long length)
        {
            // The gap between 32768 and 65536 stops a stream that hovers around one size from
            // switching back and forth. After disposal no switching happens.
            if (!disposed)
            {
                if (IsInMemory() && length >= flhiw)
                {
                    SwitchToFile();
                }

                // This test runs after a possible switch to file, and the two thresholds cannot
                // both match one length, so one call never switches twice.
                if (IsOnDisk() && length <= rpnis)
                {
                    SwitchToMemory(length);
                }
            }

            // This only extends the stream. Shrinking is left to the caller's SetLength.
            if (current.Length >= length)
            {
                return;
            }

            current.SetLength(length);
        }

        /// <summary>
        /// Checks whether the stream has been switched to file.
        /// </summary>
        private bool IsOnDisk()
        {
            return storage == hhiap.oqvex;
        }

        /// <summary>
        /// Checks whether the stream is in memory.
        /// </summary>
        private bool IsInMemory()
        {
            return storage == hhiap.adrgo;
        }

        /// <summary>
        /// Moves the file content to the memory buffer.
        /// </summary>
        /// <param name="length">The new length of the content.</param>
        private void SwitchToMemory(long length)
        {
            // The file is truncated first so only the kept bytes are copied into memory.
            fileStream.SetLength(length);
            memoryStream.SetLength(0L);
            memoryStream.Position = 0L;
            CopyContentTo(memoryStream);
            current = memoryStream;
            currentContent = memoryStream;
            // The file stream is disposed only after its content has been copied.
            fileStream.Dispose();
            fileStream = null;
            storage = hhiap.adrgo;
        }

        /// <summary>
        /// Creates <see cref="grcdc.ztxzl" /> instance to store file content.
        /// </summary>
        private void SwitchToFile()
        {
            fileStream = new ztxzl();
            CopyContentTo(fileStream);
            current = fileStream;
            currentContent = fileStream;
            storage = hhiap.oqvex;
            // The memory buffer goes back to the pool once the file holds the content. The memory
            // stream's Length and position are reset to 0.
            memoryStream.rcirr();
        }

        /// <summary>
        /// Writes the current stream content to a specified stream.
        /// </summary>
        /// <param name="target">Stream to copy the content to.</param>
        private void CopyContentTo(global::System.IO.Stream target)
        {
            // The position is saved and restored on the target, so reads and writes continue where
            // they were after a switch.
            long savedPosition = current.Position;
            current.Position = 0L;
            current.CopyTo(target);
            target.Position = savedPosition;
        }

        public enum hhiap
        {
            coduk = 0,
            adrgo = 1,
            oqvex = 2
        }
    }
}
