using System;
using System.Collections.Generic;
using System.Threading;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary> This class represents a <see cref="XN"/> proxy implementation.  </summary>
    internal partial class KDN : XN, IDN, UQN
    {
        #region nested classes
        /// <summary>
        /// Groups the real directory with the interfaces cast from it, so one reference swap
        /// publishes all three together.
        /// </summary>
        private class RealDirectoryInfo
        {
            #region fields
            private XN _directory;
            private IDN _fastInformationProvider;
            private UQN _externalNodeChangeReceiver;
            #endregion

            #region properties
            public XN Directory
            {
                get { return _directory; }
                set { _directory = value; }
            }
            public IDN FastInformationProvider
            {
                get { return _fastInformationProvider; }
                set { _fastInformationProvider = value; }
            }
            public UQN ExternalNodechangeReceiver
            {
                get { return _externalNodeChangeReceiver; }
                set { _externalNodeChangeReceiver = value; }
            }
            #endregion
        }
        #endregion
        #region vars
        /// <summary> A real directory factory. </summary>
        private readonly Func<XN> _realDirectoryFactory;

        /// <summary> A <see cref="IN"/> factory. </summary>
        private readonly Func<IN> _providerFactory;

        /// <summary>
        /// Contains related real directory and its properties and another usefull data
        /// including reference to <see cref="UQN"/>.
        /// </summary>
        private readonly QD<RealDirectoryInfo> _realDirectory;

        /// <summary> Contains proxy directory. </summary>
        private readonly QD<KDN> _proxy;

        /// <summary> A cached file system provider instance. </summary>
        private IN _provider;
        #endregion

        #region constructors

        /// <summary>
        /// Creates new instance of <see cref="KDN"/>.
        /// </summary>
        /// <param name="realDirectoryFactory">A real directory factory.</param>
        /// <param name="vfsProviderFactory">A <see cref="IN"/> factory.</param>
        /// <exception cref="ArgumentNullException"><paramref name="realDirectoryFactory"/> is <c>null</c> or
        /// <paramref name="vfsProviderFactory"/> is <c>null</c>.</exception>
        public KDN(Func<XN> realDirectoryFactory, Func<IN> vfsProviderFactory)
        {
            if (realDirectoryFactory == null)
            {
                throw new ArgumentNullException("realDirectoryFactory");
            }
            if (vfsProviderFactory == null)
            {
                throw new ArgumentNullException("vfsProviderFactory");
            }
            // Neither factory is invoked here. Both are deferred until first use.
            _realDirectoryFactory = realDirectoryFactory;
            _providerFactory = vfsProviderFactory;
            // Starts empty. EY fills it once, and any later attempt to set it is rejected by the
            // predicate.
            _realDirectory = new QD<RealDirectoryInfo>(null);
            _proxy = new QD<KDN>(null);
        }

        #endregion

        #region FileSystem.KDN methods

        /// <summary>
        /// Gets real <see cref="XN"/> used by current <see cref="KDN"/> instance.
        /// </summary>
        public XN PY
        {
            get
            {
                EY();
                // EY has set _realDirectory, so M is not null here.
                return _realDirectory.M.Directory;
            }
        }
        #endregion

        #region UQN members
        /// <summary>
        /// Called when the content of the node has been changed.
        /// </summary>
        public void IN()
        {
            // Change notifications go to the real directory if it implements UQN. Otherwise they
            // go to the TDN.UY fallback.
            GetNodeChangeReceiver().IN();
        }

        /// <summary>
        /// Called when the content of the children node has been changed.
        /// </summary>
        public void HN()
        {
            GetNodeChangeReceiver().HN();
        }

        /// <summary>
        /// Called when a child node has been added, removed or renamed.
        /// </summary>
        public void XN(IN fileSystem)
        {
            GetNodeChangeReceiver().XN(fileSystem);
        }

        /// <summary>
        /// Called when the node itself has been renamed.
        /// </summary>
        public void FN()
        {
            GetNodeChangeReceiver().FN();
        }

        #endregion

        #region IEnumerable<HN> members

        /// <summary>
        /// Represents the method that creates an enumerator for specified underlying <see cref="KDN"/>.
        /// </summary>
        public IEnumerator<HN> GetEnumerator()
        {
            // Enumerating loads the real directory first, through PY.
            return PY.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (PY as System.Collections.IEnumerable).GetEnumerator();
        }

        #endregion

        #region HN members

        /// <summary>
        /// Gets <see cref="IN"/> that represents file system that the current node belongs to.
        /// </summary>
        public IN FileSystemProvider
        {
            get { return GetProvider(); }
        }

        /// <summary>
        /// Gets node name.
        /// </summary>
        public string NG
        {
            get { return (PY as HN).NG; }
        }

        /// <summary>
        /// Gets system node name.
        /// </summary>
        public string MG
        {
            get { return (PY as HN).MG; }
        }

        /// <summary>
        /// Gets normalized nested node name.
        /// </summary>
        public string YG
        {
            get { return (PY as HN).YG; }
        }

        /// <summary>
        /// Gets normalized node path.
        /// </summary>
        public RN UG
        {
            get { return (PY as HN).UG; }
        }

        /// <summary>
        /// Gets type of node.
        /// </summary>
        public NodeType IG
        {
            // Always a directory, so the real directory does not need to be loaded for this.
            get { return NodeType.Directory; }
        }

        /// <summary>
        /// Gets root directory.
        /// </summary>
        public HN ParentNode
        {
            get
            {
                return (PY as HN).ParentNode;
            }
        }

        /// <summary>
        /// Gets a value indicating whether all files and directories must have a parent directory.
        /// </summary>
        public bool HG
        {
            // Constant, so it never loads the real directory.
            get { return true; }
        }

        /// <summary> Gets a value indicating whether the directory is root directory of a file system. </summary>
        public bool IsRootDirectory
        {
            get { return (PY as HN).IsRootDirectory; }
        }

        /// <summary> Gets a value indicating whether the file or directory can be moved. </summary>
        public bool XG
        {
            // The proxy reports that it cannot be moved or renamed, whatever the real directory
            // allows.
            get { return false; }
        }

        /// <summary> Gets value indicating whether the file or directory can be renamed. </summary>
        public bool FG
        {
            get { return false; }
        }

        /// <summary>
        /// Gets length of the node.
        /// </summary>
        public long Length
        {
            get { return (PY as HN).Length; }
        }

        /// <summary>
        /// Gets attributes of the node.
        /// </summary>
        public NodeAttributes Attributes
        {
            get { return (PY as HN).Attributes; }
        }

        /// <summary>
        /// Gets small sized time information about the node.
        /// </summary>
        public NodeTimeInfo KG
        {
            get { return (PY as HN).KG; }
        }

        /// <summary> Gets a value indicating whether the node is deleted. </summary>
        public bool IsDeleted
        {
            get { return (PY as HN).IsDeleted; }
        }

        /// <summary> Gets the <see cref="Object"/> related to the current instance. </summary>
        public object Context
        {
            get { return (PY as HN).Context; }
            // The context is stored on the real directory, not on the proxy.
            set { (PY as HN).Context = value; }
        }

        /// <summary>
        /// Gets collection of all child nodes that are contained within the current node.
        /// </summary>
        public IEnumerable<HN> SG()
        {
            return (PY as HN).SG();
        }

        /// <summary>
        /// Gets collection of all child nodes of specified <see cref="NodeType"/> that are contained within the current node.
        /// </summary>
        public IEnumerable<HN> SG(NodeType nodeType)
        {
            return (PY as HN).SG(nodeType);
        }

        /// <summary>
        /// Gets the specific node content of the related <see cref="HN"/>.
        /// </summary>
        public NodeContent QG(NodeContentParameters contentParameters)
        {
            return (PY as HN).QG(contentParameters);
        }

        /// <summary>
        /// Resolves a new <see cref="HN"/> to which <see cref="XN"/> belongs.
        /// </summary>
        public HN WG()
        {
            return (PY as HN).WG();
        }

        /// <summary>
        /// Resolves a newly created <see cref="HN"/> that represents a node of related <see cref="XN"/>.
        /// </summary>
        public HN AG()
        {
            return (PY as HN).AG();
        }

        /// <summary>
        /// Resolves a newly created <see cref="HN"/> as a child of related <see cref="XN"/> instance by its name.
        /// </summary>
        public HN LG(string name)
        {
            return (PY as HN).LG(name);
        }

        /// <summary>
        /// Resolves a newly created node as a child of related <see cref="XN"/> instance by its name.
        /// </summary>
        public HN OG(HN newParentNode)
        {
            return (PY as HN).OG(newParentNode);
        }

        /// <summary>
        /// Resolves a newly created node that is a copy of an existing node by its parent <see cref="HN"/> instance.
        /// </summary>
        public HN DG(HN newParentNode)
        {
            return (PY as HN).DG(newParentNode);
        }

        /// <summary>
        /// Resolves a newly created node that is a copy of related instance by its content.
        /// </summary>
        public HN CG(NodeContent nodeContentProvider)
        {
            return (PY as HN).CG(nodeContentProvider);
        }

        /// <summary>
        /// Resolves a newly created node that is a copy of related instance by new attributes.
        /// </summary>
        public HN TG(NodeAttributes newAttributes)
        {
            return (PY as HN).TG(newAttributes);
        }

        /// <summary>
        /// Resolves a newly created node that is a copy of related instance by new time information.
        /// </summary>
        public HN VG(NodeTimeInfo newTimeInfo)
        {
            return (PY as HN).VG(newTimeInfo);
        }

        public bool RG()
        {
            return (PY as HN).RG();
        }

        public HN JG(XN other)
        {
            return (PY as HN).JG(other);
        }

        /// <summary>
        /// Very basic node searching within the children of specified node.
        /// </summary>
        public Boolean BG(Func<HN, Boolean> predicate)
        {
            return (PY as HN).BG(predicate);
        }

        #endregion

        #region XN methods

        /// <summary> Gets a <see cref="IN" /> object, that provides basic I/O operations. </summary>
        /// <returns>Instance of <see cref="IN" /> that provides basic I/O operations. </returns>
        public IN GN()
        {
            return PY.GN();
        }

        /// <summary> Gets child directories. </summary>
        /// <returns>
        /// Child directories within current <see cref="XN" />. 
        /// If no child directories,
        /// an empty IEnumerable is returned.
        /// </returns>
        public IEnumerable<XN> PN()
        {
            return PY.PN();
        }

        /// <summary> Gets child files within current directory. </summary>
        /// <returns>
        /// Child files within current <see cref="XN" />.
        /// If no child files,
        /// an empty IEnumerable is returned.
        /// </returns>
        public IEnumerable<FN> EN()
        {
            return PY.EN();
        }

        /// <summary> 
        /// Checks whether the specified <paramref name="newNode"/> can be attached to current <see cref="XN"/>. 
        /// </summary>
        /// <param name="newNode">New node to check new parent for.</param>
        public HN ZN(HN newNode)
        {
            return PY.ZN(newNode);
        }
        #endregion

        /// <summary> Gets normalized node path of current <see cref="KDN"/>. </summary>
        /// <value><see cref="RN"/> that describes current <see cref="KDN"/>. </value>
        public RN LN()
        {
            // Returns null if the real directory does not implement IDN.
            return GetFastInformationProvider().LN();
        }

        /// <summary>
        /// Gets <see cref="GN"/> that is responsible for node generation.
        /// </summary>
        public GN ON
        {
            get { return GetFastInformationProvider().ON; }
        }

        #region additional methods region
        /// <summary>
        /// Gets the lazily created proxy copy of this directory.
        /// </summary>
        public HN DN()
        {
            // Fast path: the proxy is already published.
            if (_proxy.M != null)
            {
                return _proxy.M;
            }
            // Several threads may each build a candidate here. The predicate accepts a value only
            // while the slot is empty, so the first one stored wins.
            KDN result = new KDN(this);
            _proxy.I(result, (current, proposed) => current == null);
            // Reads the slot again instead of returning result, so every caller gets the same
            // published proxy.
            return _proxy.M;
        }
        #endregion

        /// <summary> Gets the proxy copy of this directory. </summary>
        public HN TN()
        {
            return DN();
        }

        #region additional methods
        /// <summary>
        /// Lazy loads real directory properties if not already obtained.
        /// </summary>
        /// <remarks> In turn atomic internally. </remarks>
        public void EY()
        {
            // Once the info is stored it is never replaced, so this check makes later calls free.
            if (_realDirectory.M != null)
            {
                return;
            }
            // When threads race, the factory can run more than once. Only the first result is
            // kept, and the others are dropped without being disposed.
            var directory = _realDirectoryFactory.Invoke();
            // Falls back to TDN.UY when the real directory does not implement UQN, so notification
            // calls always have a receiver.
            UQN externalNodechangeReceiver = directory as UQN ?? TDN.UY;
            // This stays null when the directory does not implement IDN. LN and ON then fail at
            // the call site.
            IDN fastInformationProvider = directory as IDN;
            RealDirectoryInfo result =
                new RealDirectoryInfo
                {
                    Directory = directory,
                    ExternalNodechangeReceiver = externalNodechangeReceiver,
                    FastInformationProvider = fastInformationProvider
                };
            // The predicate accepts the value only while the slot is still empty, so a concurrent
            // loser does not overwrite the winner.
            this._realDirectory.I(result, (current, proposed) => current == null);
        }

        /// <summary>
        /// Atomic lazy loads <see cref="IN"/>.
        /// </summary>
        private IN GetProvider()
        {
            if (_provider != null)
            {
                return _provider;
            }
            // As with EY, several threads can invoke the factory. CompareExchange keeps the first
            // instance, and any other instance is dropped.
            var fsp = _providerFactory.Invoke();
            Interlocked.CompareExchange(ref _provider, fsp, null);
            // Reads the field instead of fsp, so all callers return the winning instance.
            return _provider;
        }

        private UQN GetNodeChangeReceiver()
        {
            EY();
            return _realDirectory.M.ExternalNodechangeReceiver;
        }

        private IDN GetFastInformationProvider()
        {
            EY();
            return _realDirectory.M.FastInformationProvider;
        }

        /// <summary> 
        /// Gets extended properties of the underlying real directory.
        /// Lazy loads the real directory before it is obtained.
        /// </summary>
        public EN ExtendedProperties
        {
            get
            {
                EY();
                // Throws NullReferenceException if the real directory is not an HN, because the
                // as-cast then gives null.
                return (_realDirectory.M.Directory as HN).ExtendedProperties;
            }
        }
        #endregion
    }
}
