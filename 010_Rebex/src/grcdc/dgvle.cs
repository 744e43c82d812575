using System;
using System.IO;
using System.Linq;

namespace grcdc
{
    /// <summary>
    /// Exposes a <see cref="Stream"/> around a file.
    /// </summary>
    public class dgvle : global::System.IO.Stream
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="dgvle"/> class.
        /// </summary>
        /// <param name="path">A relative or absolute path for the file that the current <see cref="dgvle"/> object will encapsulate.</param>
        /// <param name="fileMode">A constant that determines how to open or create the file.</param>
        /// <param name="fileAccess">A constant that determines how the file can be accessed by the <see cref="dgvle"/> object.</param>
        /// <param name="share">A constant that determines how the file will be shared by processes.</param>
        /// <param name="bufferSize">The approximate size of the buffer used for read/write operations of the <see cref="dgvle" />.</param>
        /// <param name="isAsync">
        /// <code>true</code> if the <see cref="dgvle"/> should use asynchronous read and write operations if possible;
        /// otherwise, <code>false</code>.
        /// </param>
        public dgvle(string path, global::System.IO.FileMode fileMode, global::System.IO.FileAccess fileAccess, global::System.IO.FileShare share, int bufferSize, bool isAsync) : this(path, fileMode, fileAccess)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="dgvle"/> class.
        /// </summary>
        /// <param name="path">A relative or absolute path for the file that the current <see cref="dgvle"/> object will encapsulate.</param>
        /// <param name="fileMode">A constant that determines how to open or create the file.</param>
        /// <param name="fileAccess">A constant that determines how the file can be accessed by the <see cref="dgvle"/> object.</param>
        /// <param name="share">A constant that determines how the file will be shared by processes.</param>
        /// <param name="bufferSize">The approximate size of the buffer used for read/write operations of the <see cref="dgvle" />.</param>
        public dgvle(string path, global::System.IO.FileMode fileMode, global::System.IO.FileAccess fileAccess, global::System.IO.FileShare share, int bufferSize) : this(path, fileMode, fileAccess)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="dgvle"/> class.
        /// </summary>
        /// <param name="path">A relative or absolute path for the file that the current <see cref="dgvle"/> object will encapsulate.</param>
        /// <param name="fileMode">A constant that determines how to open or create the file.</param>
        /// <param name="fileAccess">A constant that determines how the file can be accessed by the <see cref="dgvle"/> object.</param>
        /// <param name="share">A constant that determines how the file will be shared by processes.</param>
        public dgvle(string path, global::System.IO.FileMode fileMode, global::System.IO.FileAccess fileAccess, global::System.IO.FileShare share) : this(path, fileMode, fileAccess)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="dgvle"/> class.
        /// </summary>
        /// <param name="path">A relative or absolute path for the file that the current <see cref="dgvle"/> object will encapsulate.</param>
        /// <param name="fileMode">A constant that determines how to open or create the file.</param>
        /// <param name="fileAccess">A constant that determines how the file can be accessed by the <see cref="dgvle"/> object.</param>
        /// <param name="share">A constant that determines how the file will be shared by processes.</param>
        /// <param name="bufferSize">The approximate size of the buffer used for read/write operations of the <see cref="dgvle" />.</param>
        /// <param name="options">Options used for file stream creation.</param>
        public dgvle(string path, global::System.IO.FileMode fileMode, global::System.IO.FileAccess fileAccess, global::System.IO.FileShare share, int bufferSize, global::System.IO.FileOptions options) : this(path, fileMode, fileAccess)
        {
            // Stored after the chained constructor has opened the stream. Dispose reads only the
            // DeleteOnClose bit from it.
            rquzb = options;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="dgvle" /> class.
        /// </summary>
        /// <param name="path">The path and name of the file.</param>
        /// <param name="mode">
        /// A <see cref="global::System.IO.FileMode" /> value that specifies whether a file is created if one does not exist,
        /// and determines whether the contents of existing files are retained or overwritten.
        /// </param>
        public dgvle(string path, global::System.IO.FileMode mode) : this(path, mode, global::System.IO.FileAccess.ReadWrite)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="dgvle" /> class.
        /// </summary>
        /// <param name="path">The path and name of the file.</param>
        /// <param name="mode">
        /// A <see cref="global::System.IO.FileMode" /> value that specifies whether a file is created if one does not exist,
        /// and determines whether the contents of existing files are retained or overwritten.
        /// </param>
        /// <param name="access">
        /// A <see cref="global::System.IO.FileAccess" /> value that specifies how the file can be accessed.
        /// </param>
        public dgvle(string path, global::System.IO.FileMode mode, global::System.IO.FileAccess access)
        {
            // Share, buffer size and options never reach the opening call. The path is kept as
            // given so that Dispose can delete the file.
            stream = grcdc.eteuc.llixg(path, mode, access);
            filePath = path;
        }

        /// <summary>
        /// A constructor to encapsulate the inner stream and file path.
        /// </summary>
        /// <param name="innerStream">An inner <see cref="Stream" />.</param>
        /// <param name="path">The absolute file system path.</param>
        internal dgvle(global::System.IO.Stream innerStream, string path)
        {
            if (innerStream == null)
            {
                // Only this constructor checks its stream argument. The public constructors get
                // theirs from eteuc.llixg.
                throw new global::System.ArgumentNullException(global::k.z(6646));
            }

            stream = innerStream;
            // Stored as given and used only for the delete in Dispose.
            filePath = path;
        }

        /// <summary>
        /// Gets a value indicating whether the current stream supports reading.
        /// </summary>
        /// <returns>
        /// <see langword="true" /> if the stream supports reading; otherwise, <see langword="false" />.
        /// </returns>
        public override bool CanRead => stream.CanRead;

        /// <summary>
        /// Gets a value indicating whether the current stream supports seeking.
        /// </summary>
        /// <returns>
        /// <see langword="true" /> if the stream supports seeking; otherwise, <see langword="false" />.
        /// </returns>
        public override bool CanSeek => stream.CanSeek;

        /// <summary>
        /// Gets a value indicating whether the current stream supports writing.
        /// </summary>
        /// <returns>
        /// <see langword="true" /> if the stream supports writing; otherwise, <see langword="false" />.
        /// </returns>
        public override bool CanWrite => stream.CanWrite;

        /// <summary>
        /// Gets the length in bytes of the stream.
        /// </summary>
        public override long Length => stream.Length;

        /// <summary>
        /// Gets or sets the position within the current stream.
        /// </summary>
        public override long Position
        {
            get
            {
                return stream.Position;
            }
            set
            {
                stream.Position = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="dgvle" /> was opened asynchronously.
        /// </summary>
        public virtual bool ymdib => false;

        /// <summary>
        /// Gets the file path.
        /// </summary>
        public virtual string xgyij => filePath;

        /// <summary>
        /// Gets the <see cref="global::System.IO.FileOptions" /> used to create the handle.
        /// </summary>
        internal global::System.IO.FileOptions rquzb
        {
            get
            {
                return fileOptions;
            }
            set
            {
                fileOptions = value;
            }
        }

        /// <inheritdoc />
        public override void Flush()
        {
            try
            {
                // fzvds from the inner stream is turned into the exception that hekse builds. All
                // other exceptions pass through unchanged. Seek, SetLength, Read and Write follow
                // the same rule.
                stream.Flush();
            }
            catch (grcdc.fzvds ex)
            {
                throw ex.hekse();
            }
        }

        /// <inheritdoc />
        public override long Seek(long offset, global::System.IO.SeekOrigin origin)
        {
            try
            {
                return stream.Seek(offset, origin);
            }
            catch (grcdc.fzvds ex)
            {
                throw ex.hekse();
            }
        }

        /// <inheritdoc />
        public override void SetLength(long value)
        {
            try
            {
                stream.SetLength(value);
            }
            catch (grcdc.fzvds ex)
            {
                throw ex.hekse();
            }
        }

        /// <inheritdoc />
        public override int Read(byte[] buffer, int offset, int count)
        {
            try
            {
                return stream.Read(buffer, offset, count);
            }
            catch (grcdc.fzvds ex)
            {
                throw ex.hekse();
            }
        }

        /// <inheritdoc />
        public override void Write(byte[] buffer, int offset, int count)
        {
            try
            {
                stream.Write(buffer, offset, count);
            }
            catch (grcdc.fzvds ex)
            {
                throw ex.hekse();
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // The loop runs at most once, so break acts as an early exit. When called with
            // disposing false, nothing is released.
            while (disposing)
            {
                // The stream is set to null after the first dispose, so a second Dispose does
                // nothing and the file is deleted at most once.
                if ((stream) == null)
                {
                    break;
                }

                // The inner stream is closed before the delete so the file is no longer held open
                // when it is removed.
                stream.Dispose();

                if (IsDeleteOnClose())
                {
                    // Deletes the file when stream was opened with delete on close option.
                    try
                    {
                        // Deletes by the stored path, and any failure is swallowed.
                        grcdc.eteuc.kalet(filePath);
                    }
                    catch (Exception)
                    {
                        // Do not throw exception from Dispose() when file cannot be deleted.
                    }
                }

                // This null is what makes a second Dispose a no-op.
                stream = null;
                break;
            }
        }

        /// <summary>
        /// Gets whether the handle was opened with FileOptions.DeleteOnClose.
        /// </summary>
        /// <returns>True when opened with FileOptions.DeleteOnClose.</returns>
        private bool IsDeleteOnClose()
        {
            // True whenever the bit is set, whatever else is combined with it; for example
            // DeleteOnClose | Asynchronous gives true.
            return (rquzb & global::System.IO.FileOptions.DeleteOnClose) == global::System.IO.FileOptions.DeleteOnClose;
        }

        /// <summary>
        /// <see cref="global::System.IO.Stream" /> encapsulated in a <see cref="dgvle" />.
        /// </summary>
        private global::System.IO.Stream stream;

        /// <summary>
        /// Absolute path.
        /// </summary>
        private readonly string filePath;

        /// <summary>
        /// <see cref="global::System.IO.FileOptions" /> provided when the <see cref="dgvle" /> object was created.
        /// </summary>
        private global::System.IO.FileOptions fileOptions;
    }
}
