/*
 * Tracks one bswza together with editable copies of its fwuys and efrgs values, a key derived from
 * its ixlaf path, an optional content stream, and lazily created faobh state and child list. Most
 * members call owkbx first, so they throw ObjectDisposedException once Dispose has run. Dispose
 * releases the content stream. zqkwa moves the stream to a new instance.
 */
using System;
using System.IO;
using System.Collections.Generic;
namespace zalbenor
{
    internal class frkfa : IDisposable
    {
        /// <summary>
        /// item must not be null, since efrgs, fwuys and ixlaf are read from it here; later
        /// assignments through ycxxh or vgpbm replace only this instance's fields.
        /// </summary>
        public frkfa(bswza item, bool enabled = true)
        {
            this.item = item;
            this.enabled = enabled;
            properties = item.efrgs;
            attributes = item.fwuys;
            key = ugglr(this.item.ixlaf);
            children = null;
        }
        /// <summary>
        /// Repeated calls return early, so the content stream is disposed at most once.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            ynhux(true);
            disposed = true;
        }
        /// <summary>
        /// Copies the whole source into a fresh tzcvq and rewinds it to position 0, so readers of
        /// lqgcm start at the first byte.
        /// </summary>
        public void ofyip(Stream source)
        {
            tzcvq buffer = new tzcvq();
            source.CopyTo(buffer);
            buffer.Position = 0;
            lqgcm = buffer;
        }
        public static string ugglr(xtsqy path)
        {
            return czobe.idkzl(path.yykfe);
        }
        protected virtual void ynhux(bool disposing)
        {
            if (disposing)
            {
                if (content != null)
                {
                    content.Dispose();
                }
            }
        }
        private void owkbx()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }
        public mrmha ycxxh
        {
            get
            {
                owkbx();
                return attributes;
            }
            set
            {
                owkbx();
                attributes = value;
            }
        }
        public bool ewuio
        {
            get
            {
                owkbx();
                return enabled;
            }
            set
            {
                owkbx();
                enabled = value;
            }
        }
        public bswza vxkum
        {
            get
            {
                owkbx();
                return item;
            }
        }
        public string qbjte
        {
            get
            {
                owkbx();
                return key;
            }
        }
        /// <summary>
        /// Reading never returns null: an empty tzcvq is created on first access, which also makes
        /// fclii true.
        /// </summary>
        public System.IO.Stream lqgcm
        {
            get
            {
                owkbx();
                return content ?? (content = new tzcvq());
            }
            set
            {
                owkbx();
                // Assigning the current stream again does nothing; a different stream replaces the
                // old one without disposing it.
                if ((value) == content)
                {
                    return;
                }
                content = value;
            }
        }
        /// <summary>
        /// Does not call owkbx, so it can still be read after Dispose.
        /// </summary>
        public bool fclii { get { return content != null; } }
        public bool karvk()
        {
            return vxkum.ekxex;
        }
        public bool mpzqt
        {
            get
            {
                owkbx();
                // Testing children for null first keeps this check from creating an empty list
                // through kqxra.
                return children != null && kqxra.Count > 0;
            }
        }
        public betnd vgpbm
        {
            get
            {
                owkbx();
                return properties;
            }
            set
            {
                owkbx();
                properties = value;
            }
        }
        public faobh tctqx
        {
            get
            {
                owkbx();
                return state ?? (state = new faobh());
            }
        }
        public List<zalbenor.frkfa> kqxra
        {
            get
            {
                owkbx();
                return children ?? (children = new List<zalbenor.frkfa>());
            }
        }
        /// <summary>
        /// The new instance computes its key from the new item and shares this one's state,
        /// attributes and properties. It takes over the content stream, and content is cleared here
        /// so only the new instance disposes it; a later lqgcm read here yields a new empty stream.
        /// </summary>
        public frkfa zqkwa(bswza item, bool enabled = true)
        {
            frkfa k = new frkfa(item, enabled);
            k.attributes = attributes;
            k.properties = properties;
            k.state = state;
            k.content = content;
            content = null;
            return k;
        }
        private bool disposed;
        private faobh state;
        private Stream content;
        private readonly bswza item;
        private bool enabled;
        private mrmha attributes;
        private betnd properties;
        private readonly string key;
        private List<frkfa> children;
    }
}
