/*
 * Abstract base for a provider of virtual file-system nodes, whose concrete subclasses supply each
 * per-node operation through the abstract members: attributes, times, child creation and
 * enumeration, content, renaming and updates. Its constructor validates the protocol name, stores
 * settings, derives the node prefix, runs four setup calls, copies root nodes, creates operation
 * state and a thread manager, and chooses a path predicate and a cache policy. Equality depends
 * only on the derived prefix.
 */
namespace aymjo
{
    using Rebex.IO.FileSystem;

    using System;
    using System.Collections.Generic;

    internal abstract partial class aebeg : cuxuu, ejbpv, cjebi, tyaqu, System.IDisposable, cukxo, royzz, waxvl, IEquatable<aebeg>
    {
        private const int defaultStep = 1;

        private readonly hlchc threadManager;
        private readonly List<ghsrh> initialRootNodes;
        /// <summary>
        /// Fixed in the constructor: cbmho when the settings flag fuvau is true, otherwise snnfd.
        /// </summary>
        private readonly Func<wqmsy, bool> pathPredicate;
        /// <summary>
        /// Protocol name plus a colon, so "mem" becomes "mem:". Both vkwvc and Equals read this
        /// value.
        /// </summary>
        private readonly string nodeProtocol;
        private readonly oieff operationState;
        private readonly wynkw netProtocol;
        private brgls nodeCache;
        /// <summary>
        /// This flag and the two cache or handler flags below start as false in the constructor.
        /// </summary>
        private bool transferHandlersInitialized;
        private Dictionary<Rebex.IO.FileSystem.NodeType, Func<ghsrh, ghsrh, ghsrh>> copyHandlers;
        private Dictionary<Rebex.IO.FileSystem.NodeType, Func<ghsrh, ghsrh, ghsrh>> moveHandlers;
        private bool createHandlersInitialized;
        private Dictionary<Rebex.IO.FileSystem.NodeType, Func<string, onxet, qgalv, ghsrh>> createHandlers;
        private Dictionary<Rebex.IO.FileSystem.NodeType, Func<ghsrh, ghsrh, ghsrh>> adoptHandlers;
        private bool cachePolicyInitialized;
        private hhnbh cachePolicy;
        private cuxuu parentProvider;
        private object syncRoot;
        private string cachedName;

        /// <summary>
        /// A null protocol name throws ArgumentNullException and an empty one throws
        /// ArgumentException, before any field is assigned.
        /// </summary>
        protected aebeg(string protocolName, wynkw settings, params ghsrh[] rootNodes)
        {
            // assert 
            if (protocolName == null)
                throw new ArgumentNullException("protocolName");
            if (protocolName.Equals(string.Empty))
                throw new ArgumentException("protocolName");

            // store
            this.neuad = protocolName;
            // A null settings argument is replaced by a new wynkw, so the later reads of fuvau and
            // qlqlm never touch a null object.
            this.netProtocol = settings ?? new wynkw();
            this.nodeProtocol = this.neuad + ":";
            this.createHandlersInitialized = false;
            this.transferHandlersInitialized = false;
            this.cachePolicyInitialized = false;
            // These four calls run before the root nodes, operation state and thread manager are
            // assigned, so they see those fields still null.
            this.dziah();
            this.pjzcu();
            this.prqor();
            this.pjeyw();
            // A null array leaves initialRootNodes null. The chained constructors instead pass an
            // empty array, which yields an empty list.
            if (rootNodes != null)
            {
                this.initialRootNodes = new List<ghsrh>();
                this.initialRootNodes.AddRange(rootNodes);
            }
            this.operationState = new oieff();
            this.threadManager = new hlchc();
            // Registers lqkxs with the newly created thread manager.
            this.threadManager.xcmei(this.lqkxs);
            // The cast gives the conditional operator a delegate type, because two method groups
            // alone have none.
            this.pathPredicate = this.netProtocol.fuvau ? (Func<wqmsy, bool>)this.cbmho : this.snnfd;
            // If the settings carry no cache policy, a new strtx is used.
            this.cachePolicy = this.netProtocol.qlqlm ?? new strtx();
            // Called last, once every field this constructor sets has been assigned.
            lefce(this, false);
        }
        /// <summary>
        /// Passes null settings, which the main constructor replaces with defaults.
        /// </summary>
        protected aebeg(string protocolName, params ghsrh[] rootNodes) : this(protocolName, null, rootNodes)
        {
        }
        /// <summary>
        /// Supplies both default settings and an empty root-node list.
        /// </summary>
        protected aebeg(string protocolName) : this(protocolName, null, new ghsrh[0])
        {
        }
        protected aebeg(string protocolName, wynkw settings) : this(protocolName, settings, new ghsrh[0])
        {
        }

        /// <summary>
        /// The abstract operations below must be supplied by each concrete provider.
        /// </summary>
        protected abstract Rebex.IO.FileSystem.NodeAttributes woeca(ghsrh node);
        protected abstract Rebex.IO.FileSystem.NodeTimeInfo dwmem(ghsrh node);
        protected abstract ghsrh crotm(onxet parent, onxet name);
        protected abstract ghsrh oozjh(onxet parent, rsthc name);
        protected abstract ghsrh xqrmk(onxet parent, dmqrs name);
        protected abstract ghsrh wixmc(string target, onxet name);
        protected abstract IEnumerable<ghsrh> motxp(onxet parent, Rebex.IO.FileSystem.NodeType type);
        protected abstract ghsrh byjcs(ghsrh node);
        protected abstract bool pbvyf(ghsrh node);
        protected abstract long gfmlj(ghsrh node);
        protected abstract Rebex.IO.FileSystem.NodeContent adrlt(ghsrh node, Rebex.IO.FileSystem.NodeContentParameters parameters);
        protected abstract onxet efclq();
        protected abstract ghsrh hzrht(ghsrh node, string name);
        protected abstract ghsrh lmght(ghsrh node, Rebex.IO.FileSystem.NodeContent content);
        protected abstract ghsrh jmtfs(ghsrh node, Rebex.IO.FileSystem.NodeAttributes source);
        protected abstract ghsrh hwfqy(ghsrh node, Rebex.IO.FileSystem.NodeTimeInfo source);



        /// <summary>
        /// Message texts for provider errors such as duplicates, unsupported nodes, root-node
        /// limits, cancellation and self-copies.
        /// </summary>
        public const string ryqam = "Node already exists.";
        public const string nwydw = "IVfsProvider does not support this node.";
        public const string evshk = "Could not adopt detached node.";
        public const string jlpzx = "Could not provide children nodes  - node is not directory.";
        public const string pcsey = "Extended property - link node target";
        public const string qjccz = "Operation is not supported on the root node.";
        public const string xenli = "Could not initialize root nodes.";
        public const string gigdb = "VfsProvider operation canceled by the user.";
        public const string cdysu = "Cannot copy/move a node to itself.";
        public const string cghoz = "Cannot copy/move a directory to its own subdirectory.";
        public const long ntdzj = 0;

        public virtual wqmsy vkwvc
        {
            // Converts the colon-terminated prefix to wqmsy on every read. Subclasses may override
            // this.
            get { return (wqmsy)this.nodeProtocol; }
        }

        public wynkw qswym
        {
            get { return this.netProtocol; }
        }

        public cuxuu fvhbn
        {
            get { return this.parentProvider; }
            // Only this class can assign the parent provider.
            private set { this.parentProvider = value; }
        }

        public oieff aocgy
        {
            get { return this.operationState; }
        }

        /// <summary>
        /// Null gives false and the same instance gives true. Otherwise string.Equals compares the
        /// prefixes ordinally, so two instances built with the same protocol name are equal.
        /// </summary>
        public bool Equals(aebeg other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return string.Equals(this.nodeProtocol, other.nodeProtocol);
        }

        /// <summary>
        /// The events carry hndlh or fwdma arguments over objects, names, paths, nodes, or path and
        /// node tuples.
        /// </summary>
        public event EventHandler<hndlh<object>> igqeu;
        public event EventHandler<fwdma<onxet>> cthwe;
        public event EventHandler<fwdma<onxet>> ttsnl;
        public event EventHandler<hndlh<IEnumerable<wqmsy>>> opxyk;
        public event EventHandler<fwdma<Tuple<IEnumerable<wqmsy>, IEnumerable<ghsrh>>>> xqcqf;
        public event EventHandler<fwdma<Tuple<IEnumerable<wqmsy>, IEnumerable<ghsrh>>>> ghtgq;
        public event EventHandler<hndlh<wqmsy>> pfwyc;
        public event EventHandler<fwdma<Tuple<wqmsy, ghsrh>>> dxtua;
        public event EventHandler<fwdma<Tuple<wqmsy, ghsrh>>> xoiqp;
        public event EventHandler<hndlh<ghsrh>> uzygf;
    }

}
