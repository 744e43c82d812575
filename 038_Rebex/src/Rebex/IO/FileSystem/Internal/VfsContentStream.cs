/*
 * Wraps a node's stream, passes reads, seeks and writes through to it, and records whether any
 * write or length change happened. On close, OnClosing stores the content on the node only if such
 * a change occurred, disposes the wrapped stream when the content owns it, and then lets the base
 * class finish closing. A lock guards the closing flags, so this work runs at most once.
 */
using System;
using System.IO;

namespace Rebex.IO.FileSystem.Internal
{
    internal class VfsContentStream: StreamExt
    {
        #region protected

        
        private readonly NodeContent _content;
        private readonly IVfsNode _node;
        private readonly Stream _nodeStream;
        /// <summary>
        /// Set by SetLength, Write, WriteByte and BeginWrite, and cleared only after OnClosing has
        /// stored the content on the node.
        /// </summary>
        private bool _isWriteDirty;

        #endregion

        #region public

        public VfsContentStream(Stream originalStream, NodeContent content, IVfsNode node)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }

            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            if (originalStream == null)
            {
                throw new ArgumentNullException("originalStream");
            }

            _nodeStream = originalStream;
            _content = content;
            _node = node;
            _isClosed = false;
            _isWriteDirty = false;
            _closingInProgress = false;
            _closeLockRoot = new object();
        }

        /// <summary>
        /// Uses content that NodeContent.CreateReadOnlyContent builds from the same stream that
        /// this wrapper wraps.
        /// </summary>
        public VfsContentStream(Stream originalStream, IVfsNode node)
            : this(originalStream, NodeContent.CreateReadOnlyContent(originalStream), node)
        {
        }

        public override bool CanRead
        {
            get { return _nodeStream.CanRead; }
        }

        public override bool CanSeek
        {
            get { return _nodeStream.CanSeek; }
        }

        public override bool CanWrite
        {
            get { return _nodeStream.CanWrite; }
        }

        public override long Length
        {
            get { return _nodeStream.Length; }
        }

        public override long Position
        {
            get { return _nodeStream.Position; }
            set { _nodeStream.Position = value; }
        }
        
        public override void Flush()
        {
            _nodeStream.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return _nodeStream.Seek(offset, origin);
        }
        
        public override void SetLength(long value)
        {
            setDirtyWrite();
            _nodeStream.SetLength(value);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return _nodeStream.Read(buffer, offset, count);
        }
        
        public override void Write(byte[] buffer, int offset, int count)
        {
            setDirtyWrite();
            _nodeStream.Write(buffer, offset, count);
        }

        public override void WriteByte(byte value)
        {
            setDirtyWrite();
            base.WriteByte(value);
        }

        /// <summary>
        /// The stream is marked dirty before the write starts, so a close after this call stores
        /// the content even if the write has not completed.
        /// </summary>
        public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            setDirtyWrite();
            return base.BeginWrite(buffer, offset, count, callback, state);
        }

        private bool _isClosed;
        private readonly object _closeLockRoot;
        private bool _closingInProgress;
        protected override void OnClosing()
        {
            lock (_closeLockRoot)
            {
                // A second or concurrent close returns at once, both while the first close is
                // still running and after it has finished.
                if (_isClosed || _closingInProgress)
                {
                    return;
                }

                _closingInProgress = true;
            }

            try
            {
                if (_isWriteDirty)
                {
                    // Rewinds the wrapped stream to offset 0 before the content is handed to the
                    // node.
                    Position = 0;
                    _node.SetContent(_content);
                    _isWriteDirty = false;
                }

                // When the content does not own the wrapped stream, it is left open here.
                if (_content.OwnsStream)
                {
                    _nodeStream.Dispose();
                }
                
                base.OnClosing();
            }
            finally
            {
                // Runs even when storing or disposing throws, so the stream is still marked closed
                // and a later close does not repeat the work.
                lock (_closeLockRoot)
                {
                    _isClosed = true;
                    _closingInProgress = false;
                }
            }
        }

        private void setDirtyWrite()
        {
            _isWriteDirty = true;
        }

        #endregion
    }
}
