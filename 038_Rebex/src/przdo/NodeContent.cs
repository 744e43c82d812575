/*
 * Carries a stream as the content of a file-system node, in one of three kinds: read, delayed
 * write or immediate. Read content wraps the source in zfwwx and then rplcz. Delayed-write content
 * has its stream replaced through qjxon.otkjs once a node is attached, and a node can be attached
 * only once. At disposal the stream is closed only if it has not been handed to a read copy by
 * ToReadContent and is either owned or delayed write. After Dispose, every other instance member
 * throws ObjectDisposedException.
 */
using System;
using System.IO;
using uuupn = idwzl.ChunkedMemoryStream;

namespace przdo {
    public sealed class NodeContent : System.IDisposable, pjjap {
        private const string AlreadyAssociatedMessage = "NodeContent is already associated with different file system node: {0}. Consider use of the NodeContent.CreateDelayedWriteContent method to create unique instance of the NodeContent for the node.";
        private readonly NodeContent.ContentKind kind;
        private readonly osgco metadata;
        /// <summary>
        /// Cleared by ToReadContent when the returned read content takes over the stream.
        /// </summary>
        private bool ownsStream;
        private bool marked;
        private bool disposed;
        /// <summary>
        /// Set by ToReadContent so that Dispose leaves alone a stream that now belongs to the
        /// returned read content.
        /// </summary>
        private bool streamHandedOver;
        private System.IO.Stream stream;
        private itsro node;
        private readonly System.IO.Stream originalStream;
        /// <summary>
        /// A null source throws before any field is set. ownsSource goes to zfwwx for read content
        /// and is also kept in ownsStream. For the other kinds, stream and originalStream are the
        /// same object until a node is attached.
        /// </summary>
        private NodeContent( System.IO.Stream source, NodeContent.ContentKind contentKind, bool ownsSource = true) {
            if (source == null) {
                throw new System.ArgumentNullException(bg.ck(30143));
            }
            stream = contentKind == NodeContent.ContentKind.Read ? new rplcz(new zfwwx(source, ownsSource), true) : source;
            originalStream = source;
            kind = contentKind;
            disposed = false;
            metadata = new osgco();
            ownsStream = ownsSource;
        }
        internal itsro Node {
            get {
                ThrowIfDisposed();
                return node;
            }
            // A second assignment throws InvalidOperationException even with the same node;
            // AssociateWith avoids this by skipping the assignment when the node is already the
            // target.
            set {
                ThrowIfDisposed();
                if (node != null) {
                    throw new System.InvalidOperationException(roihn.ihwnc(bg.ck(46609), node.wpwly.isyjr()));
                }
                node = value;
                // For delayed write, the stream becomes the result of qjxon.otkjs, which receives
                // the node and this content; OriginalStream still returns the source.
                if (IsDelayedWriteContent) {
                    stream = qjxon.otkjs(stream, node, this);
                }
            }
        }
        internal System.IO.Stream OriginalStream {
            get {
                ThrowIfDisposed();
                return originalStream;
            }
        }
        public bool IsReadContent {
            get {
                ThrowIfDisposed();
                return kind == NodeContent.ContentKind.Read;
            }
        }
        internal osgco Metadata {
            get {
                ThrowIfDisposed();
                return metadata;
            }
        }
        public bool IsDelayedWriteContent {
            get {
                ThrowIfDisposed();
                return kind == NodeContent.ContentKind.DelayedWrite;
            }
        }
        public bool IsImmediateContent {
            get {
                ThrowIfDisposed();
                return kind == NodeContent.ContentKind.Immediate;
            }
        }
        public bool IsMarked {
            get {
                ThrowIfDisposed();
                return marked;
            }
        }
        /// <summary>
        /// Reads from the current stream, so once a node is attached to delayed-write content the
        /// length comes from the replaced stream, not from the source.
        /// </summary>
        public long Length {
            get {
                ThrowIfDisposed();
                return GetStream().Length;
            }
        }
        internal void SetMarked( bool value) {
            ThrowIfDisposed();
            marked = value;
        }
        /// <summary>
        /// Repeated calls return at once. The flag is set only after Dispose(true) returns, so if
        /// closing the stream throws, a later call tries again.
        /// </summary>
        public void Dispose() {
            if (disposed) {
                return;
            }
            Dispose(true);
            disposed = true;
        }
        kuyzf pjjap.fcdgk {
            get {
                ThrowIfDisposed();
                return Metadata;
            }
        }
        internal bool OwnsStream {
            get {
                ThrowIfDisposed();
                return ownsStream;
            }
        }
        internal static NodeContent CreateReadContent( System.IO.Stream source, bool ownsSource) {
            return new NodeContent(source, NodeContent.ContentKind.Read, ownsSource);
        }
        public static NodeContent CreateReadContent( System.IO.Stream source) {
            return new NodeContent(source, NodeContent.ContentKind.Read, true);
        }
        public static NodeContent CreateDelayedWriteContent( System.IO.Stream source) {
            return new NodeContent(source, NodeContent.ContentKind.DelayedWrite, true);
        }
        internal static NodeContent CreateImmediateContent() {
            return new NodeContent(new uuupn(), NodeContent.ContentKind.Immediate, true);
        }
        /// <summary>
        /// The null check runs before the constructor, so a null target throws before the source is
        /// wrapped. The initializer goes through the Node setter, so the stream is replaced at
        /// creation.
        /// </summary>
        internal static NodeContent CreateDelayedWriteContent( System.IO.Stream source, itsro target, bool ownsSource = true) {
            if (target == null) {
                throw new System.ArgumentNullException(bg.ck(38327));
            }
            return new NodeContent(source, NodeContent.ContentKind.DelayedWrite, ownsSource){
                Node = target
            };
        }
        public static NodeContent CreateImmediateContent(System.IO.Stream source) {
            return new NodeContent(source, NodeContent.ContentKind.Immediate, true);
        }
        /// <summary>
        /// Read content returns itself unchanged. For example, delayed-write content with
        /// ownsStream false still produces read content that owns the stream, because delayed write
        /// counts as owning. The stream passed on is GetStream(), so for delayed write it is the
        /// replaced stream. This instance keeps its reference to that stream but no longer closes
        /// it.
        /// </summary>
        internal NodeContent ToReadContent() {
            ThrowIfDisposed();
            if (!IsReadContent) {
                NodeContent temp = CreateReadContent(GetStream(),
                    OwnsStream || IsDelayedWriteContent);
                // Both flags are needed: Dispose closes delayed-write streams even when ownsStream
                // is false, so clearing ownsStream alone would not stop that.
                ownsStream = false;
                streamHandedOver = true;
                return temp;
            }
            return this;
        }
        /// <summary>
        /// Returns false and changes nothing for read or immediate content. For delayed write,
        /// attaching a node different from one already set throws through the Node setter.
        /// </summary>
        internal bool AssociateWith(itsro target) {
            ThrowIfDisposed();
            if (!IsDelayedWriteContent) {
                return false;
            }
            if (node != target) {
                Node = target;
            }
            return true;
        }
        public System.IO.Stream GetStream() {
            ThrowIfDisposed();
            return stream;
        }
        private void Dispose( bool disposing) {
            if (disposing) {
                if (stream != null && !streamHandedOver
                    && (ownsStream || kind == NodeContent.ContentKind.DelayedWrite)) {
                    stream.Dispose();
                }
            }
        }
        private void ThrowIfDisposed() {
            if (disposed) {
                throw new System.ObjectDisposedException(GetType().FullName);
            }
        }
        /// <summary>
        /// The values are only compared for equality here.
        /// </summary>
        private enum ContentKind {
            Read = 1,
            DelayedWrite = 2,
            Immediate = 4,
        }
    }
}
