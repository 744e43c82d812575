using System;
using System.IO;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Plain holder of read, write and seek flags; a new instance allows nothing until a flag is
	/// set.
	/// </summary>
	internal class NodeStreamCapabilities
	{
		private bool _canRead;

		private bool _canWrite;

		private bool _canSeek;

		public bool CanRead
		{
			get
			{
				return _canRead;
			}
			set
			{
				_canRead = value;
			}
		}

		public bool CanWrite
		{
			get
			{
				return _canWrite;
			}
			set
			{
				_canWrite = value;
			}
		}

		public bool CanSeek
		{
			get
			{
				return _canSeek;
			}
			set
			{
				_canSeek = value;
			}
		}

		public NodeStreamCapabilities()
		{
			_canRead = false;
			_canWrite = false;
			_canSeek = false;
		}
	}

	/// <summary>
	/// Stream over an IFileHandle that keeps its own position and length, so Length and Position
	/// never query the handle.
	/// </summary>
	internal class NodeStream : StreamBase
    {
        /// <summary>
        /// Read and write ability are fixed by the flags given at construction and never change for
        /// this stream.
        /// </summary>
        private readonly bool _canRead;
        private readonly bool _canWrite;
        private readonly IFileHandle _file;
        private long _length;
        private long _position;
        private NodeStreamFlags _flags;
        private NodeItemInfo _itemInfo;

        public NodeStream(IFileHandle file, NodeItemInfo itemInfo, NodeStreamFlags flags)
        {
            if (file == null) throw new ArgumentNullException("file");
            if (itemInfo == null) throw new ArgumentNullException("itemInfo");

            _file = file;
            _flags = flags;
            _itemInfo = itemInfo;
            _position = 0;
            // The starting length comes from the size in the item info; later only SetLength and
            // Write change it.
            _length = itemInfo.Size;

            // A flag counts only when all of its bits are set in the flags passed in.
            _canRead = (flags & NodeStreamFlags.Read) == NodeStreamFlags.Read;
            _canWrite = (flags & NodeStreamFlags.Write) == NodeStreamFlags.Write;
        }

        /// <summary>
        /// Gets NodeStreamFlags used to construct this stream.
        /// </summary>
        public NodeStreamFlags Flags
        {
            get { return _flags; }
            private set { _flags = value; }
        }

        /// <summary>
        /// Gets NodeItemInfo of underlying Node.
        /// </summary>
        public NodeItemInfo ItemInfo
        {
            get { return _itemInfo; }
            private set { _itemInfo = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can read.
        /// </summary>
        /// <value>
        /// <c>True</c> if this instance can read; otherwise, <c>false</c>.
        /// </value>
        public override bool CanRead
        {
            get { return _canRead; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can seek.
        /// </summary>
        /// <value>
        /// <c>True</c> because <see cref="NodeStream"/> implements <see cref="System.IO.Stream.Seek"/> operation.
        /// </value>
        public override bool CanSeek
        {
            // Seeking is always reported as supported, whatever the flags say.
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can write.
        /// </summary>
        /// <value>
        /// <c>True</c> if this instance can write; otherwise, <c>false</c>.
        /// </value>
        public override bool CanWrite
        {
            get { return _canWrite; }
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        public override long Length
        {
            get { return _length; }
        }

        /// <summary>
        /// Gets or sets current position.
        /// </summary>
        /// <value>
        /// The position.
        /// </value>
        public override long Position
        {
            get
            {
                return _position;
            }
            set
            {
                // The handle is moved first, so if the seek throws, the cached position keeps its
                // old value.
                _file.Seek(FileSystemNodeSeekOrigin.Begin, value);
                _position = value;
            }
        }

        /// <summary>
        /// Flushes the underlying file.
        /// </summary>
        public override void Flush()
        {
            _file.Flush();
        }

        /// <summary>
        /// Reads a sequence of bytes from the underlying file and advances the position
        /// within the stream by the number of bytes read.
        /// </summary>
        /// <param name="buffer">An array of bytes. When this method returns, the buffer contains the
        /// specified byte array with the values between <paramref name="offset" />
        /// and (<paramref name="offset" /> + <paramref name="count" /> - 1)
        /// replaced by the bytes read from the current source.</param>
        /// <param name="offset">The zero-based byte offset in <paramref name="buffer" /> at which to
        /// begin storing the data read from the current stream.</param>
        /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
        /// <returns>
        /// The total number of bytes read into the buffer.
        /// </returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            // The position grows by the bytes actually read, which may be fewer than count; zero
            // leaves it unchanged.
            var readBytes = _file.Read(buffer, offset, count);

            _position += readBytes;

            return readBytes;
        }

        /// <summary>
        /// Sets the position within the current stream.
        /// </summary>
        /// <param name="offset">A byte offset relative to the origin parameter.</param>
        /// <param name="origin">A value of type <see cref="System.IO.SeekOrigin" /> indicating the reference point used to obtain the new position.</param>
        /// <returns>
        /// The new position within the current stream.
        /// </returns>
        public override long Seek(long offset, SeekOrigin origin)
        {
            // The position is taken from the value the handle returns, so it is the handle that
            // decides where a seek ends up.
            _position = _file.Seek(SeekOriginConverter.ToNodeSeekOrigin(origin), offset);

            return _position;
        }

        /// <summary>
        /// Sets the length of the current stream.
        /// </summary>
        /// <param name="value">The desired length of the current stream in bytes.</param>
        public override void SetLength(long value)
        {
            ((IFileHandleOperations)_file).SetItemInfo(new NodeItemInfo(null, null, null, value, null, null, null));
            // Only the size field in the item info is set; every other field is passed as null.
            _length = value;
        }

        /// <summary>
        /// Writes a sequence of bytes to the underlying file and advances the current position within this stream by the number of bytes written.
        /// </summary>
        /// <param name="buffer">An array of bytes. This method copies <paramref name="count" /> bytes from <paramref name="buffer" /> to the current stream.</param>
        /// <param name="offset">The zero-based byte offset in <paramref name="buffer" /> at which to begin copying bytes to the current stream.</param>
        /// <param name="count">The number of bytes to be written to the current stream.</param>
        public override void Write(byte[] buffer, int offset, int count)
        {
            _file.Write(buffer, offset, count);

            // The position grows by the full count, not by a value returned from the handle.
            _position += count;
            // A write past the end extends the length; for example, writing 10 bytes at position
            // 95 of a 100-byte stream makes the length 105. A write inside the data leaves the
            // length unchanged.
            if (_position > _length) _length = _position;
        }

        /// <summary>
        /// The handle is closed before the base class disposes.
        /// </summary>
        protected override void DisposeCore()
        {
            ((IFileHandleOperations)_file).Close(true);
            base.DisposeCore();
        }
    }
}
