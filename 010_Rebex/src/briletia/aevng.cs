using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace briletia
{
    /// <summary>
    /// Base class for all file item types.
    /// </summary>
    public abstract class aevng : IEnumerable<aevng>, wpunp
    {
        #region Private Members

        /// <summary>
        /// The name used for the root directory node.
        /// </summary>
        internal const string aoznr = "VFS_ROOT";
        private const string RootHasParentMessage = "Root directory should not have a parent.";
        private const string NullNodeMessage = "Critical error: VFS node is null.";
        private const string InvalidRootNameMessage = "Invalid name for root, expected: / current: {0}.";

        /// <summary>
        /// The name given when this instance was constructed, if any.
        /// </summary>
        private readonly string nodeNameOverride;

        private lheoa<issvn> fileSystemRef;

        private fdqeb fileSystemLoader;

        private zrkob parentNode;

        private lheoa<eylkk> visibleNodeRef;

        private lheoa<eylkk> nodeRef;

        /// <summary>
        /// A user provided object attached to this instance.
        /// </summary>
        private object userState;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a file system node, or a root directory when <paramref name="isRootDirectory"/> is set.
        /// </summary>
        /// <param name="nodeName">The name of the file system node.</param>
        /// <param name="nodeType">The type to be assigned to this node.</param>
        /// <param name="parent">The parent node for this node.</param>
        /// <param name="nodeTimeInfo">The time information for this node.</param>
        /// <param name="attributes">File attributes of the node.</param>
        /// <param name="isRootDirectory">A node that's being constructed is a root directory if this flag is true.</param>
        protected aevng(
            string nodeName, 
            yfuhu nodeType, 
            zrkob parent, 
            twjaa nodeTimeInfo = default, 
            dgklh attributes = default, 
            bool isRootDirectory = false)
        {
            // Only a root may lack a parent, and a root must not have one.
            if (parent is null && !isRootDirectory)
            {
                throw new ArgumentNullException(nameof(parent));
            }

            if (parent is not null && isRootDirectory)
            {
                throw new ArgumentException(RootHasParentMessage, nameof(parent));
            }

            // An empty or null name is accepted for a root; any other name must match the root
            // name, ignoring case.
            if (isRootDirectory && IsInvalidRootName(nodeName))
            {
                throw new ArgumentException(abihk.qarlp(InvalidRootNameMessage, nodeName), nameof(nodeName));
            }

            if (isRootDirectory)
            {
                // A root always reports the fixed root name, whatever name was passed.
                nodeNameOverride = aoznr;
            }

            // The file system slot must exist before the parent's file system is copied into it
            // below.
            InitializeFileSystemRef();

            yeysq = parent;
            // Missing attributes default to Normal.
            var nodeAttributes = attributes ?? new dgklh(System.IO.FileAttributes.Normal);
            // This must run before the node is created, since creation reads the file system
            // assigned here.
            var continuation = InitializeFileSystem(parent, isRootDirectory);
            var definition = new NodeDefinition(nodeName, nodeType, nodeAttributes, nodeTimeInfo, parent, isRootDirectory, continuation);

            CreateNode(definition);
        }

        /// <summary>
        /// Creates an instance wrapping an existing file system node.
        /// </summary>
        /// <param name="vfsNode">The file system node.</param>
        /// <param name="fileSystem">The file system in scope for this node type.</param>
        /// <param name="overideNodeName">The override for the name to use instead of the default in node.</param>
        internal aevng(eylkk vfsNode, issvn fileSystem, string overideNodeName = null)
        {
            if (vfsNode is null)
            {
                throw new ArgumentNullException(nameof(vfsNode));
            }

            if (fileSystem is null)
            {
                throw new ArgumentNullException(nameof(fileSystem));
            }

            nodeNameOverride = overideNodeName;

            // Wrapping an existing node assigns the file system directly, so a second assignment
            // through the property would throw.
            InitializeFileSystemRef();
            eqsvo = fileSystem;
            nodeRef = new lheoa<eylkk>(vfsNode);
            // The visible node is derived right away so that queries work without CreateNode.
            ResolveVisibleNode(vfsNode);
        }
        #endregion

        #region Internal Property Members

        internal issvn eqsvo
        {
            get => fileSystemRef.gegyr;
            set
            {
                // The file system may be set only once: the swap succeeds only while the current
                // value is null, and a second assignment throws.
                if (!fileSystemRef.vcdfk(value, (current, _) => current is null))
                {
                    throw new ezevs("The file system has already been assigned.");
                }

                // A pending deferred root is told the file system arrived so it can build its
                // node.
                NotifyFileSystemChanged();
            }
        }

        internal string zcezc => qluhj.zkmei;

        #endregion

        #region External Property Members

        /// <summary>
        /// The name of the file system node.
        /// </summary>
        public string ujxau => nodeNameOverride ?? qluhj.ppzwq;

        /// <summary>
        /// The full path of the file system node.
        /// </summary>
        public string ctitt => ynhrj.gdndb;

        /// <summary>
        /// The content digest of the file system node.
        /// </summary>
        public vsxci dentf => qluhj.qyrsn.dsyrm();

        /// <summary>
        /// The type of the file system node.
        /// </summary>
        public yfuhu zijah => ynhrj.knazf;

        /// <summary>
        /// The parent file system node for this node.
        /// </summary>
        public zrkob yeysq
        {
            // Before a node exists the parent given at construction is returned; afterwards the
            // parent comes from the underlying node, and a node without a parent yields null.
            get => nodeRef?.gegyr is null ?
                    parentNode : nodeRef.gegyr.dndip is null ? null : uvppb.uliuy<zrkob>(qluhj.dndip);
            private set => parentNode = value;
        }

        public bool qlllt => ynhrj.ojsbl;

        public bool lyzxm => ynhrj.yzxdf;

        public bool izwyx => ynhrj.jwvgg;

        /// <summary>
        /// The size of the file system node's contents.
        /// </summary>
        public long nrbmn => qluhj.bxoqs;

        
        /// <summary>
        /// The attributes that the file system node has.
        /// </summary>
        public dgklh jeczb => qluhj.boxcx;

        /// <summary>
        /// Any timestamps associated with the file system node.
        /// </summary>
        public twjaa pwgyf => qluhj.bqzwt;

        public bool ggygi => qluhj.cshwc;

        /// <summary>
        /// A user provided object attached to this instance.
        /// </summary>
        public object oweey
        {
            get => userState;
            set => userState = value;
        }

        #endregion

        #region Private properties

        internal eylkk qluhj
        {
            get => nodeRef.gegyr;
        }

        internal eylkk ynhrj
        {
            get => visibleNodeRef.gegyr;
        }

        #endregion

        #region Enumeration and Equality

        /// <summary>
        /// Enumerates the immediate child nodes of this node.
        /// </summary>
        public IEnumerator<aevng> GetEnumerator()
        {
            return ((IEnumerable<eylkk>)ynhrj).Select(node => uvppb.uliuy<aevng>(node)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Checks whether two nodes wrap equal underlying nodes.
        /// </summary>
        /// <param name="other">
        /// Another node that's being compared against.
        /// </param>
        public bool amixd(aevng other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Equality goes by the wrapped node, not by wrapper identity, so two wrappers of one
            // node are equal.
            return Equals(nodeRef.gegyr, other.nodeRef.gegyr);
        }

        void wpunp.znfns() => ((wpunp)qluhj).znfns();

        void wpunp.gzdfo() => ((wpunp)qluhj).gzdfo();

        void wpunp.seohl(cbpht state) => ((wpunp)qluhj).seohl(state);

        void wpunp.etiak() => ((wpunp)qluhj).etiak();

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Only entries of the exact same runtime type can be equal, so a file and a folder
            // never compare equal here.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return amixd((aevng)obj);
        }

        /// <summary>
        /// The hash uses the content digest, while equality compares the underlying nodes, so nodes
        /// with equal content hash alike even when they are not equal.
        /// </summary>
        public override int GetHashCode() => dentf.GetHashCode();

        public static bool operator ==(aevng left, aevng right) => Equals(left, right);

        public static bool operator !=(aevng left, aevng right) => !Equals(left, right);
        #endregion

        #region Public Member Functions

        public IEnumerable<aevng> nlhoc() => ynhrj.xqkwk().Select(node => uvppb.uliuy<aevng>(node));

        /// <summary>
        /// List the children of the given type.
        /// </summary>
        /// <param name="nodeType">The type of children to be listed.</param>
        public IEnumerable<aevng> sgkup(yfuhu nodeType) => ynhrj.dzbtu(nodeType).Select(node => uvppb.uliuy<aevng>(node));

        public rkuth ofvgi(tvxss path) => ynhrj.qiezs(path);

        public aevng qqrej() => ApplyChange(() => qluhj.jtimv());

        public aevng pfnwa() => ApplyChange(() => qluhj.jqzrk());

        /// <summary>
        /// Renames this file system entry.
        /// </summary>
        /// <param name="newName">The new name to be used for this.</param>
        public aevng xewnn(string newName) => ApplyChange(() => qluhj.wboql(newName));

        /// <summary>
        /// Moves this item to a different directory.
        /// </summary>
        /// <param name="targetDirectory">The new directory to be placed at.</param>
        public aevng lscua(zrkob targetDirectory) => ApplyChange(() => qluhj.jhnvs(targetDirectory.dpppf()));

        /// <summary>
        /// Copies this item to a different directory.
        /// </summary>
        /// <param name="targetDirectory">The new directory to be placed at.</param>
        public aevng fadux(zrkob targetDirectory) => ApplyChange(() => qluhj.ehvzg(targetDirectory.dpppf()));

        /// <summary>
        /// Sets the content of this instance.
        /// </summary>
        /// <param name="content">The new content to be used for this.</param>
        public aevng ibimy(rkuth content) => ApplyChange(() => qluhj.aaaaf(content));

        /// <summary>
        /// Sets the attributes of this instance.
        /// </summary>
        /// <param name="attributes">The new attributes to be used for this.</param>
        public aevng pidfm(dgklh attributes) => ApplyChange(() => qluhj.hyxei(attributes));

        /// <summary>
        /// Sets the time stamps of this instance.
        /// </summary>
        /// <param name="timeInfo">The new time stamps to be used for this.</param>
        public aevng ypimk(twjaa timeInfo) => ApplyChange(() => qluhj.vycac(timeInfo));

        /// <summary>
        /// Commits the changes made to the current file system node.
        /// </summary>
        public bool ohszv() => qluhj.sbrod();
        #endregion

        #region Shadowed General Overrides
        /// <summary>
        /// The last field prints the negation of ggygi.
        /// </summary>
        public override string ToString() => abihk.ncyee(
            "{0} ({1}, {2}, {3}, {4})",
            ujxau,
            dentf,
            zijah,
            jeczb,
            !ggygi);
        #endregion

        #region Internal Members

        /// <summary>
        /// Returns the wrapper registered on the looked-up node, or this instance when none is
        /// registered.
        /// </summary>
        public aevng getdg() => uvppb.cvbgd(qluhj).ekwdj as aevng ?? this;

        internal eylkk dpppf() => qluhj;

        private Action<eylkk> InitializeFileSystem(zrkob parent, bool isRootDirectory) 
        {
            if (isRootDirectory)
            {
                // A root takes its file system from the current scope and hands back the scope's
                // callback to run on the new node; with no scope it gets a no-op and stays
                // deferred.
                var scope = issvn.atjjl;
                if (scope is null)
                {
                    return _ => { };
                }

                eqsvo = scope.tagrp;
                return scope.emoja;
            }

            if (parent is not null)
            {
                // A child shares its parent's file system.
                eqsvo = parent.eqsvo;
            }

            return _ => { };
        }

        private bool IsInvalidRootName(string name)
        {
            // Returns true only for a non-empty name other than the root name; null or empty
            // counts as valid.
            return !string.IsNullOrEmpty(name) && !name.Equals(aoznr,
                StringComparison.OrdinalIgnoreCase);
        }

        private void ResolveVisibleNode(eylkk node)
        {
            var visibleNode = node;
            // When the node is flagged, the visible node is built from the node returned by qyrfz
            // combined with this node's content, so listing and type queries read that combined
            // view while size, attributes and digest still come from the held node.
            if (node.gajxs)
            {
                eylkk current = ((ampne)qluhj).qyrfz();
                var content = new sfazg(current.qyrsn, node.qyrsn);
                var reference = new uriiy((eymyp)current.kltej, content);
                visibleNode = uvppb.ltvgl(current, content.qebxz, reference);
            }
            visibleNodeRef = new lheoa<eylkk>(visibleNode);
        }

        private void InitializeFileSystemRef()
        {
            fileSystemRef = new lheoa<issvn>();
        }

        private void NotifyFileSystemChanged()
        {
            if (fileSystemLoader is not null)
            {
                fileSystemLoader.vfyyq();
            }
        }

        // Common helper to be used across the sub types in this library.
        private aevng ApplyChange(Func<eylkk> change)
        {
            // Every change runs against the held node and must yield a node; a null result is
            // treated as a fatal state error rather than returned.
            var result = change();
            if (result is null)
            {
                throw new ezevs(NullNodeMessage);
            }

            // The change returned the same node instance, so nothing is swapped and no wrapper is
            // detached.
            if (ReferenceEquals(nodeRef.gegyr, result))
            {
                return uvppb.uliuy<aevng>(result);
            }

            // The held node is replaced only when the change kept the content equal; otherwise
            // this instance keeps wrapping the old node and only the returned wrapper sees the new
            // one.
            if (HasSameContent(result))
            {
                nodeRef.wyetk(result);
                ResolveVisibleNode(result);
            }

            // A wrapper already attached to the result is detached when its digest no longer
            // matches the result's content, so a stale wrapper is not handed back for the changed
            // node.
            if (result.ekwdj is aevng existing && existing.dentf != result.qyrsn.dsyrm())
            {
                result.ekwdj = null;
            }

            return uvppb.uliuy<aevng>(result);
        }

        private bool HasSameContent(eylkk node)
        {
            return node.qyrsn.Equals(nodeRef.gegyr.qyrsn);
        }

        /// <summary>
        /// Builds the file system node described by the given definition.
        /// </summary>
        /// <param name="definition">
        /// The definition of the node that has to be created.
        /// </param>
        private eylkk CreateNode(NodeDefinition definition)
        {
            // Roots always get the fixed name, also when rebuilt by the deferred loader.
            var nodeName = definition.IsRootDirectory ? aoznr : definition.Name;

            if (eqsvo is null && definition.IsRootDirectory)
            {
                fileSystemLoader = new fdqeb(
                    () => (cgxrb)CreateNode(new NodeDefinition(
                        nodeName,
                        definition.NodeType,
                        definition.Attributes,
                        definition.TimeInfo,
                        definition.Parent,
                        true,
                        definition.Continuation)),
                    () => eqsvo.obowu);
                return fileSystemLoader;
            }

            eylkk node = oozfe.gnatw(
                eqsvo,
                definition.NodeType,
                nodeName,
                (cgxrb)(definition.IsRootDirectory ? null : uvppb.cvbgd(definition.Parent.tqivr())),
                definition.Attributes,
                definition.TimeInfo,
                null,
                null);
            // The created node is attached under the parent's node and back-linked to this
            // wrapper, and the visible view is resolved, before the continuation runs, so the
            // callback sees a fully wired node.
            node = uvppb.mwqwd(node, definition.IsRootDirectory ? null : definition.Parent.dpppf());
            node.ekwdj = this;
            nodeRef = new lheoa<eylkk>(node);
            ResolveVisibleNode(nodeRef.gegyr);
            definition.Continuation(qluhj);
            return qluhj;
        }
        #endregion

        #region Nested type: NodeDefinition
        /// <summary>
        /// Groups the values needed to create a node.
        /// </summary>
        private class NodeDefinition
        {
            private string name;
            private yfuhu nodeType;
            private dgklh attributes;
            private twjaa timeInfo;
            private zrkob parent;
            private bool isRootDirectory;
            private Action<eylkk> continuation;

            public NodeDefinition(
                string nodeName,
                yfuhu nodeType,
                dgklh attributes,
                twjaa nodeTimeInfo,
                zrkob parentNode,
                bool isRootDirectory,
                Action<eylkk> vfsNodeContinuation)
            {
                Name = nodeName;
                NodeType = nodeType;
                Attributes = attributes;
                TimeInfo = nodeTimeInfo;
                Parent = parentNode;
                IsRootDirectory = isRootDirectory;
                Continuation = vfsNodeContinuation;
            }
            public string Name
            {
                get => name;
                private set => name = value;
            }
            public yfuhu NodeType
            {
                get => nodeType;
                private set => nodeType = value;
            }
            public dgklh Attributes
            {
                get => attributes;
                private set => attributes = value;
            }
            public twjaa TimeInfo
            {
                get => timeInfo;
                private set => timeInfo = value;
            }
            public zrkob Parent
            {
                get => parent;
                private set => parent = value;
            }
            public bool IsRootDirectory
            {
                get => isRootDirectory;
                private set => isRootDirectory = value;
            }
            public Action<eylkk> Continuation
            {
                get => continuation;
                private set => continuation = value;
            }
        }
        #endregion
    }
}
