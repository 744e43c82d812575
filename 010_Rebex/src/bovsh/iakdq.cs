using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

// ReSharper disable once IdentifierTypo
namespace bovsh
{
    /// <summary>
    /// Base class for node-related operations on the RFileSystem.
    /// Provides common API for modifying the nodes in RFileSystem.
    /// </summary>
    public abstract class iakdq : IEnumerable<iakdq>, jhjss
    {
        #region Constants

        /// <summary>
        /// Name for the root node.
        /// </summary>
        internal const string dtnjt = "VFS_ROOT";

        /// <summary>
        /// Exception message for the case when the root directory has a parent.
        /// </summary>
        private const string RootHasParentMessage = "Root directory should not have a parent.";

        /// <summary>
        /// Exception message for the case when we have inconsistent VFS (vfsNode == null).
        /// </summary>
        private const string NullNodeMessage = "Critical error: VFS node is null.";

        /// <summary>
        /// Exception message for the case when root's name is invalid.
        /// </summary>
        private const string InvalidRootNameMessage = "Invalid name for root, expected: / current: {0}.";

        #endregion

        #region Fields

        /// <summary>
        /// Name overriding the name of the wrapped node (used for the root).
        /// </summary>
        private readonly string nameOverride;

        /// <summary>
        /// Node's file system.
        /// </summary>
        private csbas<sgani> fileSystemHolder;

        /// <summary>
        /// Root node waiting for a file system to be assigned.
        /// </summary>
        private wlcsc pendingRoot;

        /// <summary>
        /// The parent assigned before the node is attached.
        /// </summary>
        private ouefh detachedParent;

        /// <summary>
        /// The target VFS node (the wrapped node or its resolved destination).
        /// </summary>
        private csbas<neqeo> targetNode;

        /// <summary>
        /// The wrapped VFS node.
        /// </summary>
        private csbas<neqeo> wrappedNode;

        /// <summary>
        /// Arbitrary value holding the state.
        /// </summary>
        private object userState;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="iakdq" /> class.
        /// </summary>
        /// <param name="name">The name of the node.</param>
        /// <param name="type">Type of the node.</param>
        /// <param name="parent">The node's parent.</param>
        /// <param name="contentHandler">Handler that provides content of the node (optional).</param>
        /// <param name="attributes">Attributes of the node (optional).</param>
        /// <param name="isRoot">if set to <c>true</c> then node treated as root. In this case
        /// <paramref name="name"/> must be empty or equal <c>/</c> and <paramref name="parent"/> must be null.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="parent"/> can't be null when <paramref name="isRoot"/> = false.</exception>
        /// <exception cref="System.ArgumentException">
        /// <paramref name="name"/> is not a valid root name when <paramref name="isRoot"/> = true
        /// or
        /// <paramref name="parent"/> must be null when <paramref name="isRoot"/> = true.
        /// </exception>
        protected iakdq(string name, cvgcw type, ouefh parent, urcvz contentHandler = null, vthrf attributes = null, bool isRoot = false)
        {
            // Every non-root node needs a parent, and a root must have none; both rules are
            // checked before any state is touched.
            if (parent == null && !isRoot)
            {
                throw new ArgumentNullException("parent");
            }

            if (parent != null && isRoot)
            {
                throw new ArgumentException(RootHasParentMessage, "parent");
            }

            // A root name may only be null, empty or "/"; whatever was passed, the root reports
            // "/" as its name.
            if (isRoot && this.IsInvalidRootName(name))
            {
                throw new ArgumentException(InvalidRootNameMessage.vrdzh(name), "nodeName");
            }

            if (isRoot)
            {
                nameOverride = "/";
            }

            // The file system holder must exist before the attach processor below assigns the file
            // system.
            this.InitializeState();

            // The parent is kept aside until the node is attached, so that the parent getter works
            // before a wrapped node exists.
            ulvkb = parent;

            // Missing attributes default to Normal.
            attributes = attributes ?? new vthrf(FileAttributes.Normal);

            // This call can assign the file system, which CreateNode then reads, so it must run
            // first.
            var attachProcessor = this.GetAttachProcessor(parent, isRoot);

            var metadata = new NodeMetadata(name, type, attributes, contentHandler, parent, isRoot, attachProcessor);

            this.CreateNode(metadata);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="iakdq"/> class.
        /// </summary>
        /// <param name="vfsNode">The node to wrap (mandatory).</param>
        /// <param name="fileSystem">The file system node is attached to (mandatory).</param>
        /// <param name="rootPath">The root path (optional).</param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="vfsNode"/> can't be null.
        /// or
        /// <paramref name="fileSystem"/> can't be null.
        /// </exception>
        internal iakdq(neqeo vfsNode, sgani fileSystem, string rootPath = null)
        {
            if (vfsNode == null)
            {
                throw new ArgumentNullException("vfsNode");
            }

            if (fileSystem == null)
            {
                throw new ArgumentNullException("fileSystem");
            }

            // A null root path leaves the name to the wrapped node.
            this.nameOverride = rootPath;

            this.InitializeState();

            this.jmqfa = fileSystem;

            this.wrappedNode = new csbas<neqeo>(vfsNode);

            this.SetTargetNode(vfsNode);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the file system.
        /// </summary>
        /// <value>
        /// The file system.
        /// </value>
        internal sgani jmqfa
        {
            get
            {
                return this.fileSystemHolder.jcdjw;
            }

            set
            {
                // The file system can be set only once; a second assignment is refused and throws.
                switch (this.fileSystemHolder.dzdgu(value, (current, _) => current == null))
                {
                    case true:
                        this.OnFileSystemAssigned();
                        break;
                    default:
                        throw new ptjsi("One of the methods ConvertToRFileSystem/CreateReadOnlyFileSystem must be called only once for every instance of the implementor.");
                }
            }
        }

        /// <summary>
        /// Gets the name of the file system which wraps the node.
        /// </summary>
        /// <value>
        /// The name of the file system.
        /// </value>
        internal string jcwya
        {
            get
            {
                return this.ylwaq.aotgz;
            }
        }

        /// <summary>
        /// Gets the name of the file, directory or volume.
        /// </summary>
        /// <value>
        /// The name of the file, directory or volume.
        /// </value>
        public string xelpt
        {
            get
            {
                // The override wins over the wrapped node's name; for a root built with isRoot it
                // is always "/".
                return this.nameOverride ?? this.ylwaq.yssac;
            }
        }

        /// <summary>
        /// Gets absolute path of the node.
        /// </summary>
        /// <value>
        /// The path.
        /// </value>
        public string mpmul
        {
            get
            {
                return this.jamoi.wwdxh;
            }
        }

        /// <summary>
        /// Gets the universal representation of path to this <see cref="iakdq" />.
        /// </summary>
        /// <value>
        /// The universal path representation.
        /// </value>
        public jlwfr sxsxs
        {
            get
            {
                return this.ylwaq.oiwud.xfhjd();
            }
        }

        /// <summary>
        /// Gets the type of the node.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public cvgcw schva
        {
            get
            {
                return this.jamoi.wcxub;
            }
        }

        /// <summary>
        /// Gets nearest node up in the hierarchy (<c>null</c> for the root).
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        public ouefh ulvkb
        {
            get
            {
                // Before the node is attached there is no wrapped node, so the parent assigned in
                // the constructor is returned.
                if (this.wrappedNode == null || this.wrappedNode.jcdjw == null)
                {
                    return this.detachedParent;
                }
                
                if (this.wrappedNode.jcdjw.zdekj != null)
                {
                    return this.ylwaq.zdekj.qjvgc<ouefh>();
                }

                return null;
            }

            private set
            {
                this.detachedParent = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the node is <see cref="FileAttributes.Archive" />.
        /// </summary>
        /// <value>
        /// <c>true</c> if archive; otherwise, <c>false</c>.
        /// </value>
        public bool oivpy
        {
            get
            {
                return this.jamoi.psmci;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the node is <see cref="FileAttributes.Hidden" />.
        /// </summary>
        /// <value>
        /// <c>true</c> if hidden; otherwise, <c>false</c>.
        /// </value>
        public bool sfnit
        {
            get
            {
                return this.jamoi.shpsy;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the node is <see cref="FileAttributes.ReadOnly" />.
        /// </summary>
        /// <value>
        /// <c>true</c> if read-only; otherwise, <c>false</c>.
        /// </value>
        public bool zbucw
        {
            get
            {
                return this.jamoi.aavgj;
            }
        }

        /// <summary>
        /// Gets the size of the node in bytes.
        /// </summary>
        /// <value>
        /// The size.
        /// </value>
        public long utano
        {
            get
            {
                return this.ylwaq.sgvfo;
            }
        }

        /// <summary>
        /// Gets the attributes of the node.
        /// </summary>
        /// <value>
        /// The attributes.
        /// </value>
        public vthrf fbtxo
        {
            get
            {
                return this.ylwaq.daeyx;
            }
        }

        /// <summary>
        /// Gets the handler which provides the content of the node.
        /// </summary>
        /// <value>
        /// The generator.
        /// </value>
        public urcvz xeugo
        {
            get
            {
                return this.ylwaq.kexqi;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this file or directory does not exist.
        /// </summary>
        /// <value>
        /// <c>true</c> if the node does not exist; otherwise, <c>false</c>.
        /// </value>
        public bool snxqz
        {
            get
            {
                return this.ylwaq.qlvke;
            }
        }

        /// <summary>
        /// Gets or sets the user state.
        /// </summary>
        /// <value>
        /// The user state.
        /// </value>
        public object mbamy
        {
            get
            {
                return this.userState;
            }

            set
            {
                this.userState = value;
            }
        }

        /// <summary>
        /// Gets the wrapped VFS node.
        /// </summary>
        /// <value>
        /// The VFS node.
        /// </value>
        internal neqeo ylwaq
        {
            get
            {
                return this.wrappedNode.jcdjw;
            }
        }

        /// <summary>
        /// Gets the target VFS node (the wrapped node or its resolved destination).
        /// </summary>
        /// <value>
        /// The target VFS node.
        /// </value>
        internal neqeo jamoi
        {
            get
            {
                return this.targetNode.jcdjw;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the direct child nodes (i.e. one level down in hierarchy).
        /// </summary>
        /// <returns>
        /// Collection of <see cref="iakdq" /> objects directly under this instance.
        /// </returns>
        public IEnumerator<iakdq> GetEnumerator()
        {
            // Children are enumerated from the target node, so a node that resolves elsewhere
            // lists its destination's children.
            return ((IEnumerable<neqeo>)this.jamoi).Select(p => p.qjvgc<iakdq>()).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Determines whether this node and the other node wrap the same VFS node.
        /// </summary>
        /// <param name="other">The other node.</param>
        /// <returns><c>true</c> when both wrap the same VFS node; otherwise <c>false</c>.</returns>
        public bool akpgf(iakdq other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two wrappers are equal when they wrap the same VFS node, even if they are different
            // objects.
            return Equals(this.wrappedNode.jcdjw, other.wrappedNode.jcdjw);
        }

        /// <summary>
        /// Forwards the notification to the wrapped VFS node.
        /// </summary>
        void jhjss.smyqn()
        {
            ((jhjss)this.ylwaq).smyqn();
        }

        /// <summary>
        /// Forwards the notification to the wrapped VFS node.
        /// </summary>
        void jhjss.tcqts()
        {
            ((jhjss)this.ylwaq).tcqts();
        }

        /// <summary>
        /// Forwards the notification to the wrapped VFS node.
        /// </summary>
        /// <param name="exception">The value passed to the wrapped node.</param>
        void jhjss.djgha(nxkon exception)
        {
            ((jhjss)this.ylwaq).djgha(exception);
        }

        /// <summary>
        /// Forwards the notification to the wrapped VFS node.
        /// </summary>
        void jhjss.fbvud()
        {
            ((jhjss)this.ylwaq).fbvud();
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object" /> to compare with this instance.</param>
        /// <returns>
        ///     <c>true</c> if the specified <see cref="Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Instances of different derived types are never equal, even when they wrap the same
            // node.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.akpgf((iakdq)obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses the path, so nodes that are equal by wrapped node also hash alike when
            // their paths match.
            return this.sxsxs.GetHashCode();
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(iakdq left, iakdq right)
        {
            // Equals(object, object) handles null on either side before calling the overridden
            // Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(iakdq left, iakdq right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Provides the descendants of this node.
        /// </summary>
        /// <returns>Tree hierarchy starting from <see cref="jamoi"/>.</returns>
        public IEnumerable<iakdq> yiici()
        {
            return this.jamoi.lqunx().Select(p => p.qjvgc<iakdq>());
        }

        /// <summary>
        /// Provides child nodes of the specified type.
        /// </summary>
        /// <param name="type">Node type to return.</param>
        /// <returns>List of child nodes of specified type.</returns>
        public IEnumerable<iakdq> cqexx(cvgcw type)
        {
            return this.jamoi.vbrfd(type).Select(p => p.qjvgc<iakdq>());
        }

        /// <summary>
        /// Defines a node type which accepts given read-write flags.
        /// </summary>
        /// <param name="accessMode">File access mode.</param>
        /// <returns>Actual node type.</returns>
        public crdvp trbwx(orwbg accessMode)
        {
            return this.jamoi.esxbc(accessMode);
        }

        /// <summary>
        /// Applies an operation to the wrapped node and returns the resulting node.
        /// </summary>
        /// <returns>The resulting node.</returns>
        public iakdq ithxx()
        {
            return this.ApplyOperation(this.ylwaq.pjwca);
        }

        /// <summary>
        /// Applies an operation to the wrapped node and returns the resulting node.
        /// </summary>
        /// <returns>The resulting node.</returns>
        public iakdq clncb()
        {
            return this.ApplyOperation(this.ylwaq.tajhe);
        }

        /// <summary>
        /// Applies a link operation to the wrapped node and returns the resulting node.
        /// </summary>
        /// <param name="link">Link to new node.</param>
        /// <returns>The resulting node.</returns>
        public iakdq stvkc(string link)
        {
            return this.ApplyOperation(() => this.ylwaq.ovgdi(link));
        }

        /// <summary>
        /// Applies an operation involving another node to the wrapped node and returns the resulting node.
        /// </summary>
        /// <param name="between">The other node.</param>
        /// <returns>The resulting node.</returns>
        public iakdq fdban(ouefh between)
        {
            return this.ApplyOperation(() => this.ylwaq.zrzzj(between.saqoq()));
        }

        /// <summary>
        /// Applies an operation involving another node to the wrapped node and returns the resulting node.
        /// </summary>
        /// <param name="intermediate">The other node.</param>
        /// <returns>The resulting node.</returns>
        public iakdq thtzs(ouefh intermediate)
        {
            return this.ApplyOperation(() => this.ylwaq.xauiy(intermediate.saqoq()));
        }

        /// <summary>
        /// Applies a node type change to the wrapped node and returns the resulting node.
        /// </summary>
        /// <param name="nodeType">Type of the node.</param>
        /// <returns>The resulting node.</returns>
        public iakdq dnecl(crdvp nodeType)
        {
            return this.ApplyOperation(() => this.ylwaq.smdne(nodeType));
        }

        /// <summary>
        /// Applies new attributes to the wrapped node and returns the resulting node.
        /// </summary>
        /// <param name="newAttributes">The new attributes.</param>
        /// <returns>The resulting node.</returns>
        public iakdq womqz(vthrf newAttributes)
        {
            return this.ApplyOperation(() => this.ylwaq.qvrzq(newAttributes));
        }

        /// <summary>
        /// Applies a new content handler to the wrapped node and returns the resulting node.
        /// </summary>
        /// <param name="generator">The handler which provides data for this file system node.</param>
        /// <returns>The resulting node.</returns>
        public iakdq skulw(urcvz generator)
        {
            return this.ApplyOperation(() => this.ylwaq.felel(generator));
        }

        public bool bxlfx()
        {
            return this.ylwaq.simax();
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return "Name: {0}, Path: {1}, Type: {2}, Attributes: {3}, Exists: {4}".hbqex(new object[] { this.xelpt, this.sxsxs, this.schva, this.fbtxo, !this.snxqz });
        }

        public iakdq dnuvc()
        {
            // Falls back to this instance when the resolved node has no wrapper of this type
            // attached.
            return this.ylwaq.rmstu().jilko as iakdq ?? this;
        }

        internal neqeo saqoq()
        {
            return this.ylwaq;
        }

        #endregion

        #region Non-public members

        /// <summary>
        /// Gets the attach processor.
        /// </summary>
        /// <param name="parent">The parent node.</param>
        /// <param name="isRoot">if set to <c>true</c> [is root].</param>
        /// <returns>The attach processor delegate.</returns>
        private System.Action<neqeo> GetAttachProcessor(ouefh parent, bool isRoot)
        {
            if (isRoot)
            {
                var info = sgani.qutbt;
                if (info == null)
                {
                    // With no pending root information the root stays without a file system, and
                    // CreateNode then defers creating it.
                    return p =>
                    {
                    };
                }

                // The root takes the file system from the pending information and uses its attach
                // callback.
                this.jmqfa = info.waggj;

                return info.fkmmg;
            }
            
            if (parent != null)
            {
                // A child inherits its parent's file system; the holder allows only one
                // assignment.
                this.jmqfa = parent.jmqfa;
            }

            return p =>
            {
            };
        }
        
        /// <summary>
        /// Determines whether the name is invalid for the root (neither empty nor equal to <c>/</c>).
        /// </summary>
        /// <param name="name">The name to check.</param>
        /// <returns><c>true</c> if it is invalid; otherwise <c>false</c>.</returns>
        private bool IsInvalidRootName(string name)
        {
            return !String.IsNullOrEmpty(name) && !name.Equals("/", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Sets the target VFS node.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private void SetTargetNode(neqeo instance)
        {
            var real = instance;
            // When the node needs resolving, the destination is found relative to the owner's
            // path, and the result becomes the target while the wrapped node stays the same.
            if (instance.bnxjq)
            {
                var owner = ((cheoo)this.ylwaq).begnf();
                var path = new bzxcn(owner.oiwud, instance.oiwud);
                var destination = new vzzxb((lgzze)owner.hhchb, path);
                real = owner.fumrf(path.vrehb, destination);
            }

            this.targetNode = new csbas<neqeo>(real);
        }

        /// <summary>
        /// Configures the inner state.
        /// </summary>
        private void InitializeState()
        {
            this.fileSystemHolder = new csbas<sgani>();
        }

        /// <summary>
        /// Notifies the pending root node, if any, that the file system was assigned.
        /// </summary>
        private void OnFileSystemAssigned()
        {
            // A root created before its file system existed is completed here, once the file
            // system has been assigned.
            if (this.pendingRoot != null)
            {
                this.pendingRoot.ntjxq();
            }
        }

        /// <summary>
        /// Runs the specified node operation and returns the node wrapping its result.
        /// </summary>
        /// <param name="current">A function, which provides target node for operation.</param>
        /// <returns>New node.</returns>
        /// <exception cref="ptjsi">Thrown when provided function returns <c>null</c>.</exception>
        private iakdq ApplyOperation(System.Func<neqeo> current)
        {
            var vfsNode = current();
            if (vfsNode == null)
            {
                // A null result means the tree is inconsistent, so the operation fails instead of
                // wrapping null.
                throw new ptjsi(NullNodeMessage);
            }

            // The node is unchanged, so its current wrapper is returned.
            if (ReferenceEquals(this.wrappedNode.jcdjw, vfsNode))
            {
                return vfsNode.qjvgc<iakdq>();
            }

            // A replacement at the same path is swapped into this wrapper, so existing references
            // follow it.
            if (this.HasSamePath(vfsNode))
            {
                this.wrappedNode.kmflf(vfsNode);
                this.SetTargetNode(vfsNode);
            }

            var node = vfsNode.jilko as iakdq;
            // A wrapper whose path no longer matches the node is detached, so a fresh wrapper with
            // the right path is produced.
            if (node != null && node.sxsxs != vfsNode.oiwud.xfhjd())
            {
                vfsNode.jilko = null;
            }

            return vfsNode.qjvgc<iakdq>();
        }

        /// <summary>
        /// Determines whether paths of specified node and wrapped node are equal.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns><c>true</c> if paths are equal; otherwise <c>false</c>.</returns>
        private bool HasSamePath(neqeo node)
        {
            return node.oiwud.Equals(this.wrappedNode.jcdjw.oiwud);
        }

        /// <summary>
        /// Creates the VFS node described by the metadata and attaches it to this instance.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <returns>The node.</returns>
        private neqeo CreateNode(iakdq.NodeMetadata metadata)
        {
            // The root is always stored under the fixed root name, whatever name was passed.
            var name = metadata.IsRoot ? dtnjt : metadata.NodeName;
            if (this.jmqfa == null && metadata.IsRoot)
            {
                // With no file system yet, the root is wrapped in a deferred node that creates the
                // real one when the file system is assigned.
                this.pendingRoot = new wlcsc(() => (eljof)this.CreateNode(new NodeMetadata(name, metadata.NodeType, metadata.Attributes, metadata.ContentHandler, metadata.Parent, true, metadata.Attach)), () => this.jmqfa.gphpu);

                return this.pendingRoot;
            }

            // The parent is resolved to its real node first, so creation happens under the
            // resolved directory.
            var node = qlzcg.qscpm(this.jmqfa, metadata.NodeType, name, metadata.IsRoot ? null : (eljof)metadata.Parent.njevb().rmstu(), metadata.Attributes, metadata.ContentHandler, null, null);
            node = node.jrogt(metadata.IsRoot ? null : metadata.Parent.saqoq());
            // The new node points back to this wrapper, so lookups from the VFS node return this
            // instance.
            node.jilko = this;

            this.wrappedNode = new csbas<neqeo>(node);
            this.SetTargetNode(this.wrappedNode.jcdjw);
            // Attach runs last, after the wrapped and target nodes are set, so the callback sees a
            // fully initialised wrapper.
            metadata.Attach(this.ylwaq);

            return this.ylwaq;
        }
        #endregion

        /// <summary>
        /// Represents metadata for this node.
        /// </summary>
        private class NodeMetadata
        {
            /// <summary>
            /// The node name.
            /// </summary>
            private string nodeName;

            /// <summary>
            /// The node type.
            /// </summary>
            private cvgcw nodeType;

            /// <summary>
            /// The node attributes.
            /// </summary>
            private vthrf attributes;

            /// <summary>
            /// The content generator.
            /// </summary>
            private urcvz contentHandler;

            /// <summary>
            /// The node parent.
            /// </summary>
            private ouefh parent;

            /// <summary>
            /// is the node root.
            /// </summary>
            private bool isRoot;

            /// <summary>
            /// The attach processor.
            /// </summary>
            private System.Action<neqeo> attach;

            /// <summary>
            /// Initializes a new instance of the <see cref="NodeMetadata"/> class.
            /// </summary>
            /// <param name="nodeName">Name of the node.</param>
            /// <param name="type">The type.</param>
            /// <param name="attributes">The attributes.</param>
            /// <param name="contentHandler">The content handler.</param>
            /// <param name="parent">The parent.</param>
            /// <param name="isRoot">if set to <c>true</c> [is root].</param>
            /// <param name="attach">The attach.</param>
            public NodeMetadata(string nodeName, cvgcw type, vthrf attributes, urcvz contentHandler, ouefh parent, bool isRoot, System.Action<neqeo> attach)
            {
                this.NodeName = nodeName;
                this.NodeType = type;
                this.Attributes = attributes;
                this.ContentHandler = contentHandler;
                this.Parent = parent;
                this.IsRoot = isRoot;
                this.Attach = attach;
            }

            /// <summary>
            /// Gets or sets name.
            /// </summary>
            /// <value>
            /// The name.
            /// </value>
            public string NodeName
            {
                get
                {
                    return this.nodeName;
                }

                private set
                {
                    this.nodeName = value;
                }
            }

            /// <summary>
            /// Gets or sets type.
            /// </summary>
            /// <value>
            /// The type.
            /// </value>
            public cvgcw NodeType
            {
                get
                {
                    return this.nodeType;
                }

                private set
                {
                    this.nodeType = value;
                }
            }

            /// <summary>
            /// Gets or sets attributes.
            /// </summary>
            /// <value>
            /// The attributes.
            /// </value>
            public vthrf Attributes
            {
                get
                {
                    return this.attributes;
                }

                private set
                {
                    this.attributes = value;
                }
            }

            /// <summary>
            /// Gets or sets content handler.
            /// </summary>
            /// <value>
            /// The content handler.
            /// </value>
            public urcvz ContentHandler
            {
                get
                {
                    return this.contentHandler;
                }

                private set
                {
                    this.contentHandler = value;
                }
            }

            /// <summary>
            /// Gets or sets parent.
            /// </summary>
            /// <value>
            /// The parent.
            /// </value>
            public ouefh Parent
            {
                get
                {
                    return this.parent;
                }

                private set
                {
                    this.parent = value;
                }
            }

            /// <summary>
            /// Gets or sets a value indicating whether the node is the root.
            /// </summary>
            /// <value>
            ///   <c>true</c> if the node is the root; otherwise, <c>false</c>.
            /// </value>
            public bool IsRoot
            {
                get
                {
                    return this.isRoot;
                }

                private set
                {
                    this.isRoot = value;
                }
            }

            /// <summary>
            /// Gets or sets attach.
            /// </summary>
            /// <value>
            /// The attach.
            /// </value>
            public System.Action<neqeo> Attach
            {
                get
                {
                    return this.attach;
                }

                private set
                {
                    this.attach = value;
                }
            }
        }
    }
}
