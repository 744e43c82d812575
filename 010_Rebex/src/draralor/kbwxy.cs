/*
 * Wraps an existing node so that it appears at an alias path under a given alias parent, while
 * keeping a reference to the wrapped node. Type, the flags wzqer, owbyw and lshrr, kgvmh, muepz
 * and direct enumeration are read from the wrapped node. Length, attributes, times, content, child
 * listing and every changing operation are routed to the provider, which receives the alias
 * itself. The path is stored and is recomputed from the provider only after xmven marks it stale.
 * ekpmi is the entry point: it picks the concrete alias class for a node's type from a static
 * factory table.
 */
namespace draralor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Rebex.IO.FileSystem;

    internal abstract class kbwxy : mjaeq, System.Collections.Generic.IEnumerable<mjaeq>, System.Collections.IEnumerable, pyjhy, efgxi, System.IEquatable<kbwxy>
    {
        /// <summary>
        /// Maps a node type to the constructor of the matching alias class. Only Directory, File
        /// and Link are present, so ekpmi throws KeyNotFoundException for any other type, such as
        /// NodeType.All.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<Rebex.IO.FileSystem.NodeType, System.Func<mjaeq, dxtkw, mjaeq, vnyuc, mjaeq>> factories =
            new System.Collections.Generic.Dictionary<Rebex.IO.FileSystem.NodeType, System.Func<mjaeq, dxtkw, mjaeq, vnyuc, mjaeq>>
            {
                { Rebex.IO.FileSystem.NodeType.Directory, CreateFolderAlias },
                { Rebex.IO.FileSystem.NodeType.File, CreateFileAlias },
                { Rebex.IO.FileSystem.NodeType.Link, CreateLinkAlias },
            };

        private readonly mjaeq aliasParent;
        /// <summary>
        /// Receives the notifications forwarded by zszdc, xjkwu, flmkl and xmven. It is the wrapped
        /// node when that node implements pyjhy, otherwise the shared pqert.jdfxt object.
        /// </summary>
        private readonly pyjhy eventSink;
        /// <summary>
        /// Set only when the wrapped node implements efgxi and null otherwise, so bizwj and kijcf
        /// check it before use.
        /// </summary>
        private readonly efgxi vfsObject;
        private readonly mjaeq vfsNode;
        private readonly vnyuc provider;

        /// <summary>
        /// Set by xmven and cleared by the uspbh getter, which then asks the provider for a fresh
        /// path.
        /// </summary>
        private bool pathChanged;
        private dxtkw path;
        private object tag;

        protected kbwxy(mjaeq vfsNode, dxtkw aliasPath, mjaeq aliasParent, vnyuc vfsProvider)
        {
            if (vfsNode == null)
            {
                throw new System.ArgumentNullException("vfsNode");
            }

            if (aliasPath == null)
            {
                throw new System.ArgumentNullException("aliasPath");
            }

            this.vfsNode = vfsNode;
            this.pyvrt = aliasPath;
            this.aliasParent = aliasParent;
            // When no provider is passed, the parent's provider is inherited, so aliasParent must
            // then be non-null or this throws NullReferenceException.
            var provider = vfsProvider;
            if (vfsProvider == null)
            {
                provider = aliasParent.ceqlv;
            }

            this.provider = provider;
            this.eventSink = vfsNode as pyjhy;
            if (!(vfsNode is pyjhy))
            {
                this.eventSink = pqert.jdfxt;
            }

            this.vfsObject = vfsNode as efgxi;
            this.pathChanged = false;
        }

        public dxtkw pyvrt
        {
            get
            {
                return this.path;
            }

            private set
            {
                this.path = value;
            }
        }

        public mjaeq eospk
        {
            get
            {
                return this.aliasParent;
            }
        }

        public vnyuc ceqlv
        {
            get
            {
                return this.provider;
            }
        }

        public string qdjpc
        {
            get
            {
                return this.provider.lcjlf;
            }
        }

        public string fdaag
        {
            get
            {
                return this.pyvrt.dsogn;
            }
        }

        public string kvdhp
        {
            get
            {
                return this.pyvrt.giizb;
            }
        }

        /// <summary>
        /// Unlike pyvrt, this refreshes the stored path first if xmven flagged it. The flag is
        /// cleared before hwogm is called, so if hwogm throws, the old path stays and no refresh
        /// happens until the next xmven.
        /// </summary>
        public dxtkw uspbh
        {
            get
            {
                if (this.pathChanged)
                {
                    this.pathChanged = false;
                    this.pyvrt = this.ceqlv.hwogm(this);
                }

                return this.pyvrt;
            }
        }

        public Rebex.IO.FileSystem.NodeType ghuit
        {
            get
            {
                return this.vfsNode.ghuit;
            }
        }

        public mjaeq ztjlc
        {
            get
            {
                return this.eospk;
            }
        }

        public bool wzqer
        {
            get
            {
                return this.vfsNode.wzqer;
            }
        }

        public bool jipml
        {
            get
            {
                return this.pyvrt.nrota;
            }
        }

        public bool owbyw
        {
            get
            {
                return this.vfsNode.owbyw;
            }
        }

        public bool lshrr
        {
            get
            {
                return this.vfsNode.lshrr;
            }
        }

        /// <summary>
        /// Length, attributes and times are not read from the wrapped node; the provider computes
        /// them for this alias.
        /// </summary>
        public long jpodp
        {
            get
            {
                return this.ceqlv.aiilx(this);
            }
        }

        public Rebex.IO.FileSystem.NodeAttributes jjawc
        {
            get
            {
                return this.ceqlv.otxfh(this);
            }
        }

        public Rebex.IO.FileSystem.NodeTimeInfo mupyk
        {
            get
            {
                return this.ceqlv.myesz(this);
            }
        }

        /// <summary>
        /// True exactly when nvgon returns false.
        /// </summary>
        public bool kfzpg
        {
            get
            {
                return !this.nvgon();
            }
        }

        public object mccqt
        {
            get
            {
                return this.tag;
            }

            set
            {
                this.tag = value;
            }
        }

        /// <summary>
        /// Lists children through the provider with this alias as the folder, whereas GetEnumerator
        /// enumerates the wrapped node directly.
        /// </summary>
        public System.Collections.Generic.IEnumerable<mjaeq> hmrtt()
        {
            return this.ceqlv.mrfpq<mjaeq>(this, Rebex.IO.FileSystem.NodeType.All);
        }

        public System.Collections.Generic.IEnumerable<mjaeq> hkmph(Rebex.IO.FileSystem.NodeType nodeTypeFilter)
        {
            return this.ceqlv.mrfpq<mjaeq>(this, nodeTypeFilter);
        }

        /// <summary>
        /// Bypasses the provider and enumerates the wrapped node's own children. Throws
        /// InvalidCastException if the wrapped node does not implement IEnumerable&lt;mjaeq&gt;.
        /// </summary>
        public System.Collections.Generic.IEnumerator<mjaeq> GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<mjaeq>)this.vfsNode).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.IEnumerable)this.vfsNode).GetEnumerator();
        }

        public Rebex.IO.FileSystem.NodeContent aitky(Rebex.IO.FileSystem.NodeContentParameters parameters)
        {
            return this.ceqlv.wmzwf(this, parameters);
        }

        /// <summary>
        /// Passes the alias parent together with this alias to the provider.
        /// </summary>
        public mjaeq ugcol()
        {
            return this.ceqlv.fvsyz(this.eospk, this);
        }

        public mjaeq ftrlf()
        {
            return this.ceqlv.zlays(this);
        }

        public mjaeq gmyke(string newName)
        {
            return this.ceqlv.ljqhx(this, newName);
        }

        public mjaeq dnopv(mjaeq destinationFolder)
        {
            return this.ceqlv.qbcbc(this, destinationFolder);
        }

        public mjaeq zcved(mjaeq newParent)
        {
            return this.ceqlv.jfksa(this, newParent);
        }

        public mjaeq ztjhg(Rebex.IO.FileSystem.NodeContent newContent)
        {
            return this.ceqlv.qrwne(this, newContent);
        }

        public mjaeq ejrry(Rebex.IO.FileSystem.NodeAttributes newAttributes)
        {
            return this.ceqlv.luhmi(this, newAttributes);
        }

        public mjaeq ddhab(Rebex.IO.FileSystem.NodeTimeInfo newTimeInfo)
        {
            return this.ceqlv.wiqxe(this, newTimeInfo);
        }

        /// <summary>
        /// Requires the provider to be a tlcfs; any other provider makes this throw
        /// InvalidCastException.
        /// </summary>
        public bool nvgon()
        {
            return ((tlcfs)this.ceqlv).whecn(this);
        }

        /// <summary>
        /// Returns this alias whatever folder is passed.
        /// </summary>
        public mjaeq umbke(arifr vFolder)
        {
            return this;
        }

        public bool muepz(System.Func<mjaeq, bool> criteria)
        {
            return this.vfsNode.muepz(criteria);
        }

        public dxtkw ziuiu()
        {
            return efpve.gxpbz(this);
        }

        public void zszdc()
        {
            this.eventSink.zszdc();
        }

        public void xjkwu()
        {
            this.eventSink.xjkwu();
        }

        public void flmkl(vnyuc provider)
        {
            this.eventSink.flmkl(provider);
        }

        /// <summary>
        /// Marks the stored path stale before forwarding, so the next uspbh read recomputes it.
        /// </summary>
        public void xmven()
        {
            this.pathChanged = true;
            this.eventSink.xmven();
        }

        public frrxi bizwj
        {
            get
            {
                return (this.vfsObject != null) ? this.vfsObject.bizwj : null;
            }
        }

        /// <summary>
        /// Returns the innermost node: the wrapped node's own kijcf result when it implements
        /// efgxi, otherwise the wrapped node itself. kcopc, by contrast, always returns just the
        /// wrapped node.
        /// </summary>
        public mjaeq kijcf()
        {
            return (this.vfsObject != null) ? this.vfsObject.kijcf() : this.vfsNode;
        }

        public mjaeq kcopc()
        {
            return this.vfsNode;
        }

        /// <summary>
        /// Goes through object.Equals, so two nulls are equal, and otherwise the virtual
        /// Equals(object) decides, including its exact-type check.
        /// </summary>
        public static bool operator ==(kbwxy left, kbwxy right)
        {
            return object.Equals(left, right);
        }

        public static bool operator !=(kbwxy left, kbwxy right)
        {
            return !object.Equals(left, right);
        }

        /// <summary>
        /// Compares only paths, not runtime types, so aliases of different classes with equal pyvrt
        /// are equal here but unequal through Equals(object) or ==.
        /// </summary>
        public bool Equals(kbwxy other)
        {
            if (object.ReferenceEquals(null, other))
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            return object.Equals(this.pyvrt, other.pyvrt);
        }

        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(null, obj))
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // The runtime types must match exactly. For example, a file alias and a folder alias
            // with the same path are unequal.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((kbwxy)obj);
        }

        public override string ToString()
        {
            return licmh.cubxy("Path: {0}, Type: {1}", new object[] { this.pyvrt, this.ghuit });
        }

        /// <summary>
        /// The hash follows pyvrt, which uspbh may replace after xmven, so an alias's hash can
        /// change while it sits in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.pyvrt != null) ? this.pyvrt.GetHashCode() : 0;
        }

        /// <summary>
        /// Builds an alias for node at aliasPath, rejecting null arguments and the path
        /// dxtkw.njbtq. With checkCache, a node whose uspbh already equals aliasPath is returned as
        /// is instead of being wrapped again.
        /// </summary>
        public static mjaeq ekpmi(mjaeq node, dxtkw aliasPath, mjaeq aliasParent, vnyuc provider, bool checkCache = false)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }

            if (aliasPath == null)
            {
                throw new System.ArgumentNullException("aliasPath");
            }

            if (aliasPath == dxtkw.njbtq)
            {
                throw new System.ArgumentException("aliasPath");
            }

            if (checkCache)
            {
                if (node.uspbh == aliasPath)
                {
                    return node;
                }
            }

            // An efgxi node is unwrapped with kijcf, so the new alias wraps the innermost node.
            // The factory, however, is still chosen by the outer node's ghuit.
            var fileSystemObject = node as efgxi;
            var vfsObj = (fileSystemObject != null) ? fileSystemObject.kijcf() : node;
            return factories[node.ghuit].Invoke(vfsObj, aliasPath, aliasParent, provider);
        }

        public rppwj kgvmh
        {
            get {
                return this.vfsNode.kgvmh;
            }
        }

        private static mjaeq CreateFolderAlias(mjaeq node, dxtkw aliasPath, mjaeq aliasParent, vnyuc provider)
        {
            return new vptpo(node as arifr, aliasPath, aliasParent, provider);
        }

        /// <summary>
        /// The as-cast yields null on a type mismatch, and that null reaches the kbwxy constructor,
        /// which throws ArgumentNullException.
        /// </summary>
        private static mjaeq CreateFileAlias(mjaeq node, dxtkw aliasPath, mjaeq aliasParent, vnyuc provider)
        {
            return new ihbnw(node as xnque, aliasPath, aliasParent, provider);
        }

        private static mjaeq CreateLinkAlias(mjaeq node, dxtkw aliasPath, mjaeq aliasParent, vnyuc provider)
        {
            return new jddiq(node as xupth, aliasPath, aliasParent, provider);
        }
    }
}
