using aymjo;
using System;
using System.IO;

namespace Rebex.FileSystem
{
    /// <summary>
    /// Represents a stream that is either in-memory or on-disk and the actual form is changed as needed.
    /// </summary>
    /// <remarks>
    /// <para>A buffered on-disk implementation is backed by a temporary file.</para>
    /// </remarks>
    internal class MemoryOrFileStream : Stream, apeuk
    {
        #region Constants

        public const int MemoryThreshold = 32 * 1024;

        public const int FileThreshold    = 64 * 1024;

        #endregion Constants

        #region Declarations

        private Stream   current;
        private apeuk currentKnown;
        private cigro fileStream;
        private readonly PooledBufferMemoryStream memoryStream;
        private StreamForm form;
        private bool               disposed;

        #endregion Declarations

        #region Constructors

        public MemoryOrFileStream()
        {
            currentKnown = memoryStream = new PooledBufferMemoryStream();
            current     = memoryStream;
            fileStream    = null;
            form   = StreamForm.Memory;
            disposed = false;
        }

        #endregion Constructors

        #region Properties

        /// <inheritdoc cref="Stream.CanRead"/>
        public override bool CanRead => current.CanRead;

        /// <inheritdoc cref="Stream.CanSeek"/>
        public override bool CanSeek => current.CanSeek;

        /// <inheritdoc cref="Stream.CanWrite"/>
        public override bool CanWrite => current.CanWrite;

        /// <inheritdoc cref="Stream.Length"/>
        public override long Length => current.Length;

        /// <inheritdoc cref="Stream.Position"/>
        public override long Position { get => current.Position; set => current.Position = value; }

        /// <summary> Gets the capacity of the current storage. </summary>
        public virtual long ldtrx => currentKnown.ldtrx;

        /// <summary> Gets the current Form of a <see cref="MemoryOrFileStream"/>. </summary>
        /// <returns> One of the <see cref="StreamForm"/> values. </returns>
        public MemoryOrFileStream.StreamForm Form => form;

        /// <summary> Gets the underlying stream. </summary>
        /// <returns> The underlying stream. </returns>
        public Stream UnderlyingStream => current;

        #endregion Properties

        #region Methods

        /// <inheritdoc cref="Stream.Flush"/>
        public override void Flush() => current.Flush();

        /// <inheritdoc cref="Stream.Seek(long, SeekOrigin)"/>
        public override long Seek(long offset, SeekOrigin origin) => current.Seek(offset, origin);

        /// <inheritdoc cref="Stream.SetLength(long)"/>
        public override void SetLength(long value)
        {
            EnsureForm(value);
            current.SetLength(value);
        }

        /// <inheritdoc cref="Stream.Read(byte[], int, int)"/>
        public override int Read(byte[] buffer, int offset, int count) => current.Read(buffer, offset, count);

        /// <inheritdoc cref="Stream.Write(byte[], int, int)"/>
        public override void Write(byte[] buffer, int offset, int count)
        {
            // The length needed is the larger of the current end and the end of this write, so
            // overwriting data in the middle never triggers a switch.
            EnsureForm(Math.Max(Length, Position + count));
            current.Write(buffer, offset, count);
        }

        /// <summary> Gets an array of bytes with the stream copy. </summary>
        public virtual byte[] mfjnq() => currentKnown.mfjnq();

        /// <summary> Writes the content of the stream to another stream. </summary>
        public void ifecq(Stream stream) => currentKnown.ifecq(stream);

        /// <summary> Reads a byte at a specified index without modifying the stream position. </summary>
        public virtual byte gakxq(long index) => currentKnown.gakxq(index);

        /// <inheritdoc cref="Stream.Dispose(bool)"/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Afterwards current points at the disposed memory stream, so later calls through
                // current raise ObjectDisposedException.
                memoryStream.Dispose();
                current = memoryStream;
                form = StreamForm.Memory;
                if (fileStream != null)
                    fileStream.Dispose();
                disposed = true;
            }

            base.Dispose(disposing);
        }

        private void EnsureForm(long requiredLength)
        {
            // After disposal the form is never switched, but the length check below still goes
            // through current.
            if (!disposed)
            {
                // The switch to a file happens at 64 KB and the switch back to memory at 32 KB.
                // The gap keeps a stream whose size hovers near one limit from copying its content
                // back and forth on every call.
                if (IsInMemory() && requiredLength >= FileThreshold)
                    SwitchToFile();

                // This check runs after a possible switch to a file, but the 64 KB and 32 KB
                // limits cannot both hold for one length, so a single call never switches twice.
                if (IsInFile() && requiredLength <= MemoryThreshold)
                    SwitchToMemory(requiredLength);
            }

            // The target length is grown ahead of the write. Shrinking is left to SetLength
            // itself.
            if (current.Length < requiredLength)
                current.SetLength(requiredLength);
        }

        private bool IsInFile()
        {
            return form == StreamForm.File;
        }

        private bool IsInMemory()
        {
            return form == StreamForm.Memory;
        }

        private void SwitchToMemory(long newLength)
        {
            // The file is cut to the new length before copying, so only the part that is kept
            // moves into memory.
            fileStream.SetLength(newLength);
            CopyContent(memoryStream);
            current = memoryStream;
            currentKnown = memoryStream;
            fileStream.Dispose();
            fileStream = null;
            form = StreamForm.Memory;
        }

        private void SwitchToFile()
        {
            fileStream = new cigro();
            CopyContent(fileStream);
            current = fileStream;
            currentKnown = fileStream;
            form = StreamForm.File;
            // The memory buffer is cleared only after the content and position are copied to the
            // file.
            memoryStream.Clear();
        }

        private void CopyContent(Stream target)
        {
            // The position is captured before rewinding for the copy and is restored on the
            // target, so callers see no jump in position after a form switch.
            long savedPosition = current.Position;
            current.Position = 0;
            current.CopyTo(target);
            target.Position = savedPosition;
        }

        #endregion Methods

        #region Enums

        public enum StreamForm
        {
            /// <summary>
            /// None is never assigned by this class; a stream is always either Memory or File.
            /// </summary>
            None = 0,
            Memory = 1,
            File = 2
        }

        #endregion Enums
    }
}
