/*
 * Holds the editable state of one file-system node: attributes and time info copied from the node
 * at creation, an optional content stream, lazily created details and child list, and a path key
 * computed from the node's path. Most members throw ObjectDisposedException after Dispose, and
 * Dispose closes the content stream. twjwd moves the content to a new instance bound to another
 * node, so only one instance owns and disposes a given stream.
 */
using System;
using System.IO;

namespace sjqkt
{
    internal class kpbwn : IDisposable
    {
        private bool disposed;

        private akaso details;

        private Stream content;

        private readonly atzyw node;

        private bool enabled;

        private Rebex.IO.FileSystem.NodeAttributes attributes;

        private Rebex.IO.FileSystem.NodeTimeInfo timeInfo;

        private readonly string pathKey;

        private System.Collections.Generic.List<kpbwn> children;
        
        public kpbwn(atzyw node, bool enabled = true)
        {
            this.node = node;
            this.enabled = enabled;
            // Copied once, so later changes through qupnw and zmysa stay in this object and do not
            // reach the node.
            this.timeInfo = node.pqgdb;
            this.attributes = node.jhnsz;
            // Computed once from the node's path at construction and not recomputed afterwards.
            this.pathKey = kpbwn.bjctk(this.node.xximb);
            this.children = null;
        }

        public Rebex.IO.FileSystem.NodeAttributes zmysa
        {
            get
            {
                this.ThrowIfDisposed();
                return this.attributes;
            }
            set
            {
                this.ThrowIfDisposed();
                this.attributes = value;
            }
        }

        public bool gbgjo
        {
            get
            {
                this.ThrowIfDisposed();
                return this.enabled;
            }
            set
            {
                this.ThrowIfDisposed();
                this.enabled = value;
            }
        }

        public atzyw vjusk
        {
            get
            {
                this.ThrowIfDisposed();
                return this.node;
            }
        }

        public string wjoch
        {
            get
            {
                this.ThrowIfDisposed();
                return this.pathKey;
            }
        }

        public Stream ewflm
        {
            get
            {
                this.ThrowIfDisposed();
                // The first read creates an empty qksyv, so content exists afterwards even if
                // nothing was written.
                return this.content ?? (this.content = new qksyv());
            }
            set
            {
                this.ThrowIfDisposed();
                // Assigning the current stream again does nothing.
                if (object.ReferenceEquals(value, this.content))
                    return;
                this.content = value;
            }
        }

        public bool kdcsf
        {
            get
            {
                // Reads the field directly, so it does not create content and still works after
                // Dispose.
                return this.content != null;
            }
        }

        public bool hdyor()
        {
            // Goes through vjusk, so it throws after Dispose.
            return this.vjusk.ijzeq;
        }

        public bool giynb
        {
            get
            {
                this.ThrowIfDisposed();
                // The null test comes first, so asking this does not allocate the child list.
                return this.children != null && uxfui.Count > 0;
            }
        }

        public Rebex.IO.FileSystem.NodeTimeInfo qupnw
        {
            get
            {
                this.ThrowIfDisposed();
                return this.timeInfo;
            }
            set
            {
                this.ThrowIfDisposed();
                this.timeInfo = value;
            }
        }

        public akaso asgjd
        {
            get
            {
                this.ThrowIfDisposed();
                return this.details ?? (this.details = new akaso());
            }
        }

        public System.Collections.Generic.List<kpbwn> uxfui
        {
            get
            {
                this.ThrowIfDisposed();
                return this.children ?? (this.children = new System.Collections.Generic.List<kpbwn>());
            }
        }

        public kpbwn twjwd(atzyw node, bool enabled = true)
        {
            // The copy takes this instance's attributes and time info rather than those of the new
            // node.
            kpbwn copy = new kpbwn(node, enabled);
            copy.attributes = this.attributes;
            copy.timeInfo = this.timeInfo;
            // details is shared by reference between both instances.
            copy.details = this.details;
            copy.content = this.content;
            // Clearing the field hands the stream to the copy, so disposing this instance no
            // longer closes it.
            this.content = null;
            return copy;
        }

        public void Dispose()
        {
            // Repeated calls are ignored.
            if (this.disposed)
                return;
            this.hdypg(true);
            this.disposed = true;
        }

        public void iesvy(Stream source)
        {
            qksyv buffer = new qksyv();
            // Copying starts at the source's current position, and the buffer is rewound so
            // readers start at its beginning.
            source.CopyTo(buffer);
            buffer.Position = 0L;
            this.ewflm = buffer;
        }
        
        public static string bjctk(kpyfk path)
        {
            return lbviy.amtiq(path.srlfe);
        }
        
        protected virtual void hdypg(bool disposing)
        {
            if (disposing && this.content != null)
            {
                // Only the content stream is disposed here; children and details are not touched.
                this.content.Dispose();
            }
        }

        private void ThrowIfDisposed()
        {
            if (this.disposed)
                throw new System.ObjectDisposedException(this.GetType().FullName);
        }
    }
}
