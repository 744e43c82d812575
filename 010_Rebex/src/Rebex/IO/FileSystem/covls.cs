using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Based class of all virtual nodes (directory, file, generic node).
	/// </summary>
	internal abstract class covls : ntvjs, IEnumerable<ntvjs>, pixos, uixvj
	{
		private static readonly NodeInfo emptyInfo = new NodeInfo();
		private static readonly bfcse localState = new LocalState();
		private static readonly bfcse providerState = new ProviderState();

		public const string qbqsm = "Invalid node type";
		private readonly eegfs<NodeAttributes> attributesHolder;
		private readonly bool detached;
		private readonly bool ownsProvider;
		private readonly string ownName;
		private readonly eegfs<ghgjg> pathHolder;
		private readonly eegfs<NodeTimeInfo> timeInfoHolder;
		private readonly NodeType ownType;

		private bfcse currentState;
		private bool stateDirty;
		private bool attachCompleted;
		private NodeInfo bindingInfo;
		private avecn customProperties;
		private object tagValue;

		/// <summary>
		/// Creates a node that replaces this node for the specified content provider.
		/// </summary>
		protected abstract ntvjs ukxye(nvojl newContentProvider);

		/// <summary>
		/// Initializes a new instance of the <see cref="covls" /> class.
		/// </summary>
		/// <param name="nodeName">Node name</param>
		/// <param name="nodeType">Node type</param>
		/// <param name="parentNode">Node parent. If null, <see cref="vmpsk.thhwv"/> is used.</param>
		/// <param name="parentFileSystem">File system which provides a new node. If null, <code>parentNode.wvuww</code>
		/// is used. If both <code>parentNode</code> and <code>parentFileSystem</code> are null, a new provider is created.</param>
		/// <param name="nodeAttributes">NodeAttributes associated with the node. If null, <see cref="FileAttributes.Normal"/>
		/// is used.</param>
		/// <param name="isDetached">If true, this node treated as detached node.</param>
		/// <param name="nodeTimeInfo">Node time information. If null, null value is used for creation, last write and
		/// last access time.</param>
		/// <param name="nodeTag">Node tag which can be useful for store additional information.</param>
		protected covls(string nodeName, NodeType nodeType, ntvjs parentNode, jqsat parentFileSystem,
			NodeAttributes nodeAttributes = null, bool isDetached = false, NodeTimeInfo nodeTimeInfo = null,
			object nodeTag = null)
		{
			// Undefined is rejected up front so every node has at least one type flag for the
			// Directory, File and Reference bit tests below.
			if (nodeType == NodeType.Undefined)
				throw new ArgumentException(qbqsm, "nodeType");

			// The name is checked against the celuh value of the given provider, or against an
			// empty string when no provider is passed.
			mcmbf validationResult = djdmc.xovpt(nodeName, (parentFileSystem != null ? parentFileSystem.celuh : null) ?? string.Empty);
			if (!(bool)validationResult)
				throw new ArgumentException(validationResult.pkyrl, "nodeName");

			// A null parent falls back to vmpsk.thhwv, and the parent is reduced to its attached
			// chain root before it is stored.
			ntvjs attachedParent = waolr.anwqi(parentNode ?? vmpsk.thhwv);
			// The provider comes from the explicit argument first, then from the parent only when
			// a parent was actually passed, and only otherwise is a new iipjk created.
			jqsat providerToSet = parentFileSystem ?? (parentNode != null ? attachedParent.wvuww : null) ?? new iipjk();

			attributesHolder = new eegfs<NodeAttributes>(nodeAttributes ?? new NodeAttributes(FileAttributes.Normal));
			ownType = nodeType;
			ownName = nodeName;
			detached = isDetached;
			ownsProvider = parentFileSystem == null && parentNode == null;
			nflor = nodeTag;

			if (isDetached)
			{
				// A detached node is always typed as a directory and keeps no parent, whatever
				// type and parent were requested.
				ownType = NodeType.Directory;
				attachedParent = null;
			}

			// The initial binding is swapped in against null, so it only takes effect while no
			// binding has been set yet.
			TrySwapInfo(new NodeInfo(providerToSet, attachedParent), null);

			timeInfoHolder = new eegfs<NodeTimeInfo>(nodeTimeInfo ?? new NodeTimeInfo(default(DateTime?), default(DateTime?), default(DateTime?)));
			pathHolder = new eegfs<ghgjg>(ghgjg.iykdu);
			// The state is left dirty so the first read of sxbfa chooses between local and
			// provider storage.
			stateDirty = true;
			attachCompleted = false;
			forbg = new avecn();
		}

		#region Principal members

		/// <summary>
		/// Based on settings provides actual status of the node - attached or detached.
		/// </summary>
		protected bfcse sxbfa
		{
			get
			{
				// State is resolved lazily on read, because whether the node is detached depends
				// on the provider, which may not be ready during construction.
				if (stateDirty)
					RefreshState();

				return currentState;
			}
		}

		/// <summary>
		/// Custom properties stored with the node.
		/// </summary>
		public avecn forbg
		{
			get { return customProperties; }
			set { customProperties = value; }
		}

		#endregion

		#region IFileSystemNode Members

		/// <summary>
		/// Implements the <see cref="uixvj.ixdkp"/> method.
		/// </summary>
		ntvjs uixvj.ixdkp()
		{
			return this;
		}

		/// <summary>
		/// Implements the <see cref="uixvj.gxtex"/> method.
		/// </summary>
		ntvjs uixvj.gxtex()
		{
			return this;
		}

		/// <summary>
		/// Implements the <see cref="uixvj.ifnnt"/> method.
		/// </summary>
		ghgjg uixvj.ifnnt()
		{
			// A non-empty cached path is returned as is; otherwise the path is computed by
			// gnqmj.pobuz and is not cached here.
			ghgjg nodePath = pathHolder.izybb;

			if (!nodePath.tqmid)
				return nodePath;

			return gnqmj.pobuz(this);
		}

		/// <summary>
		/// Implements the <see cref="uixvj.gbgzt"/> property.
		/// </summary>
		fbpdf uixvj.gbgzt { get { return localState; } }

		/// <summary>
		/// Implements the <see cref="pixos.csrsx"/> method.
		/// </summary>
		void pixos.csrsx()
		{
			// The override hook runs before attachCompleted is set, so it still sees the state
			// from before the attach.
			eaqpm();
			attachCompleted = true;
			RefreshState();
		}

		/// <summary>
		/// Implements the <see cref="pixos.pazbh"/> method.
		/// </summary>
		void pixos.pazbh()
		{
			znazn();
			RefreshState();
		}

		/// <summary>
		/// Implements the <see cref="pixos.jpctl"/> method.
		/// </summary>
		void pixos.jpctl(jqsat provider)
		{
			rbquq(provider);
		}

		/// <summary>
		/// Implements the <see cref="pixos.muvwx"/> method.
		/// </summary>
		void pixos.muvwx()
		{
			sfedc();
			// After the detach hook, the cached path is reset to ghgjg.iykdu.
			pathHolder.iwlww(ghgjg.iykdu);
		}

		/// <summary>
		/// Provides vfs instance where node is attached.
		/// </summary>
		public jqsat wvuww
		{
			get { return GetProvider(); }
		}

		/// <summary>
		/// Attributes for specific Node.
		/// </summary>
		public NodeAttributes wejgd
		{
			get { return sxbfa.ztrxx<NodeAttributes>(this, "___Rebex.Vfs_Attributes___"); }
		}

		/// <summary>
		/// Gets a value derived from the full path of the node.
		/// </summary>
		public string qkmrl
		{
			get { return cysun.vbrht; }
		}

		/// <summary>
		/// Full path of a node.
		/// </summary>
		public ghgjg cysun
		{
			get
			{
				// The path is cached after the first lookup; ClearCachedPath empties the cache so
				// the next read asks the provider again.
				if (!pathHolder.izybb.tqmid)
					return pathHolder.izybb;

				ghgjg nodePath = wvuww.saaob(this);
				StorePath(nodePath);
				return pathHolder.izybb;
			}
		}

		/// <summary>
		/// Indicates, whether the Node is attached (false if detached).
		/// </summary>
		public bool getsl { get { return !vvtjk(); } }

		/// <summary>
		/// Indicates, if Node is a directory node.
		/// </summary>
		public bool lxoyt { get { return (yrigs & NodeType.Directory) != NodeType.Undefined; } }

		/// <summary>
		/// Indicates, if Node is a file node.
		/// </summary>
		public bool vcihb { get { return (yrigs & NodeType.File) != NodeType.Undefined; } }

		/// <summary>
		/// Indicates, if Node is a reference to another node.
		/// </summary>
		public bool tbypv { get { return (yrigs & NodeType.Reference) != NodeType.Undefined; } }

		/// <summary>
		/// Indicates, whether node was created as a detached node.
		/// </summary>
		public bool ghqgj { get { return detached; } }

		/// <summary>
		/// Gets the length of the node.
		/// </summary>
		public long iqbae { get { return wvuww.tzmen(this); } }

		/// <summary>
		/// Name of the node (in a file system path tree).
		/// </summary>
		public string hlkku { get { return ownName; } }

		/// <summary>
		/// DateTime of node creation, last write and last access.
		/// </summary>
		public NodeTimeInfo prsbp { get { return sxbfa.ztrxx<NodeTimeInfo>(this, "___Rebex.Vfs____DateTimeInfo"); } }

		/// <summary>
		/// Gets the node parent.
		/// </summary>
		public ntvjs sxsph { get { return ReadInfo().Parent; } }

		/// <summary>
		/// Gets the <c>celuh</c> value of the node provider.
		/// </summary>
		public string xliss { get { return wvuww.celuh; } }

		/// <summary>
		/// Gets the type of the node.
		/// </summary>
		public NodeType yrigs { get { return ownType; } }

		/// <summary>
		/// Node tag which can be used as a helper information storage to node providers.
		/// </summary>
		public object nflor { get { return tagValue; } set { tagValue = value; } }

		/// <summary>
		/// Helper method. Auto-wrapper for self detaching.
		/// </summary>
		/// <returns>Detached child.</returns>
		/// <exception cref="FileSystemException">The node is lazy.</exception>
		public ntvjs zitjv()
		{
			// A lazy node has no real parent yet, so it cannot be detached from one.
			if (IsLazy())
				throw new FileSystemException("Operation on detached (lazy) node is not valid.");

			ntvjs newDetachedNode = wvuww.gaboc(sxsph, this);

			// Detaching changes what vvtjk reports, so the state is recomputed.
			RefreshState();
			return newDetachedNode;
		}

		/// <summary>
		/// Helper method. Auto-wrapper for self unwrapping.
		/// </summary>
		/// <returns>Attached child.</returns>
		public ntvjs bvtyd()
		{
			return wvuww.wztyt(this);
		}

		/// <summary>
		/// Gets a value indicating whether the node is detached (returns false for lazy nodes).
		/// </summary>
		/// <returns><c>true</c> if this node is detached; otherwise, <c>false</c>.</returns>
		public bool vvtjk()
		{
			// Lazy nodes count as not detached, even though their parent is the vmpsk.thhwv
			// placeholder.
			if (IsLazy())
				return false;

			// The cast assumes the provider implements srpsr; any other provider throws
			// InvalidCastException.
			return ghqgj || ((srpsr)wvuww).nsbyn(this);
		}

		/// <summary>
		/// Returns this node when it accepts the new content provider, otherwise a node created for
		/// the new content provider.
		/// </summary>
		/// <param name="newContentProvider">Content provider instance.</param>
		/// <returns>
		/// An <see cref="ntvjs"/> object.
		/// </returns>
		public ntvjs avkui(nvojl newContentProvider)
		{
			if (bgngi(newContentProvider))
			{
				// The node kept its identity, but its location may have changed, so the cached
				// path is dropped.
				ClearCachedPath();
				return this;
			}

			// The result is null when ukxye returns a node that is not a covls.
			return ukxye(newContentProvider) as covls;
		}

		/// <summary>
		/// Create a node content instance based on node content parameters.
		/// </summary>
		/// <param name="contentParameters">Node content parameters instance.</param>
		/// <returns>
		/// An <see cref="NodeContent"/> object.
		/// </returns>
		public NodeContent deeop(NodeContentParameters contentParameters)
		{
			return wvuww.kdtjr(this, contentParameters);
		}

		/// <summary>
		/// Pipes currently connected node content to another node and returns the new pipelined node.
		/// </summary>
		/// <param name="newProviderNode">Node the content is piped to.</param>
		/// <returns>
		/// An <see cref="ntvjs"/> object.
		/// </returns>
		public ntvjs cytzj(ntvjs newProviderNode)
		{
			return wvuww.apwkh(this, newProviderNode);
		}

		/// <summary>
		/// Returns the node resolved by the provider for the specified transformation node.
		/// </summary>
		/// <param name="transformNode">Transformation node.</param>
		/// <returns>
		/// An <see cref="ntvjs"/> object.
		/// </returns>
		public ntvjs qostp(ntvjs transformNode)
		{
			return wvuww.xiqdb(this, transformNode);
		}

		/// <summary>
		/// Sets new file or directory name for a node.
		/// </summary>
		/// <param name="newName">Name of a node to assign.</param>
		/// <returns>
		/// An <see cref="ntvjs"/> object.
		/// </returns>
		public ntvjs yqjhn(string newName)
		{
			return wvuww.xfzdk(this, newName);
		}

		/// <summary>
		/// Allows to set new node attributes.
		/// </summary>
		/// <param name="newAttributes">New file attributes to set.
		/// See <see cref="NodeAttributes"/> for detail description.</param>
		/// <returns>
		/// An <see cref="ntvjs"/> object.
		/// </returns>
		public ntvjs anjum(NodeAttributes newAttributes)
		{
			// While the state is current, the value is also written locally before being written
			// through the active state. When the active state is provider storage, the local copy
			// keeps a fallback value.
			if (IsStateCurrent())
				localState.dvypy(this, "___Rebex.Vfs_Attributes___", newAttributes);

			return sxbfa.dvypy(this, "___Rebex.Vfs_Attributes___", newAttributes);
		}

		/// <summary>
		/// Sets the node content.
		/// </summary>
		/// <param name="newContent">The NodeContent object.</param>
		/// <returns>An <see cref="ntvjs"/> object.</returns>
		public ntvjs vwgkm(NodeContent newContent)
		{
			return wvuww.gzpri(this, newContent);
		}

		/// <summary>
		/// Sets newly defined date and time instance.
		/// </summary>
		/// <returns>
		/// An <see cref="ntvjs"/> object.
		/// </returns>
		/// <param name="newDateTimeInfo">DateTime instance, which internal DateTime values will be used for creation, modification
		/// and access time settings.</param>
		public ntvjs udtxb(NodeTimeInfo newDateTimeInfo)
		{
			// Same double write as for attributes: a local copy first, then the active state.
			if (IsStateCurrent())
				localState.dvypy(this, "___Rebex.Vfs____DateTimeInfo", newDateTimeInfo);

			return sxbfa.dvypy(this, "___Rebex.Vfs____DateTimeInfo", newDateTimeInfo);
		}

		/// <summary>
		/// Applies specific <paramref name="visitor"/> to the node instance and all inner nodes.
		/// If <code>false</code> is returned for the node, its inner nodes are not visited.
		/// </summary>
		/// <param name="visitor">Method visitor. If null, <code><see cref="ArgumentNullException"/></code> is thrown.</param>
		/// <returns>False if the visitor returned false for this node or an inner node. True otherwise.</returns>
		public bool ndpmr(kgbsq<ntvjs, bool> visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");

			// Returning false from the visitor stops the walk, both for this node's children and
			// for the caller's remaining siblings.
			if (!visitor(this))
				return false;

			return yzjwh.tpvwy(ciiqx(), n => n.ndpmr(visitor));
		}

		#endregion

		#region IEnumerable<VirtualNode> Members

		/// <summary>
		/// Returns all nodes associated with the node.
		/// </summary>
		/// <returns>
		/// An enumerable collection of inner nodes.
		/// </returns>
		public IEnumerable<ntvjs> ciiqx()
		{
			// A mask of all bits set (-1) matches every node type.
			return wvuww.rhcck<ntvjs>(this, unchecked((NodeType)(-1)));
		}

		/// <summary>
		/// Returns all nodes of a specific <see cref="NodeType"/> associated with the node.
		/// </summary>
		/// <returns>An enumerable collection of inner nodes.</returns>
		public IEnumerable<ntvjs> tlhym(NodeType typeMask)
		{
			return wvuww.rhcck<ntvjs>(this, typeMask);
		}

		/// <summary>
		/// Implements the <see cref="System.Collections.IEnumerable.GetEnumerator"/> method.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerator{T}" /> object that can be used to iterate through the
		/// collection.
		/// </returns>
		public IEnumerator<ntvjs> GetEnumerator()
		{
			return ciiqx().GetEnumerator();
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;

			var dr = obj as covls;
			if (dr == null) return false;

			return oqhbc(dr);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
		/// </returns>
		public override int GetHashCode()
		{
			// Only the path feeds the hash code. Equal nodes share a path, so this stays
			// consistent with Equals, which also compares attributes and times.
			return cysun.GetHashCode();
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			return uaoox.xvlpx("Path: {0}, Type: {1}", cysun, yrigs);
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Special within/after detach support. Can be overriden.
		/// </summary>
		protected virtual void sfedc()
		{
		}

		/// <summary>
		/// Special within/after attach support. Can be overriden.
		/// </summary>
		protected virtual void eaqpm()
		{
		}

		/// <summary>
		/// Attaches the node for a new file system node provider.
		/// </summary>
		/// <param name="newProvider">Vfs instance which will be used as a provider of node content.</param>
		protected virtual void rbquq(jqsat newProvider)
		{
			NodeInfo oldInfo = ReadInfo();
			var newInfo = new NodeInfo(newProvider, oldInfo.Parent);

			TrySwapInfo(newInfo, oldInfo);
			ClearCachedPath();
		}

		/// <summary>
		/// Attempts to update node content provider to new one.
		/// </summary>
		/// <param name="newContentProvider">New node content provider.</param>
		/// <returns>True if node has been accepted this change. Otherwise false.</returns>
		protected virtual bool bgngi(ntvjs newContentProvider)
		{
			var fsn = ReadInfo();

			// Only a lazy node, whose parent is still the placeholder, may be rebound; any other
			// node accepts a content provider only when it equals its current parent.
			if (fsn.Parent != vmpsk.thhwv)
				return fsn.Parent.Equals(newContentProvider);

			var detachedNode = new NodeInfo(newContentProvider.wvuww, newContentProvider);
			// The swap fails if another thread changed the binding since it was read, and then the
			// old provider is left untouched.
			bool updateSucceeded = TrySwapInfo(detachedNode, fsn);

			if (updateSucceeded && ownsProvider)
				((IDisposable)fsn.Provider).Dispose();

			return updateSucceeded;
		}

		/// <summary>
		/// Determines whether the specified node is equal to the current node.
		/// </summary>
		/// <param name="dr">The virtual node to compare with the current node.</param>
		/// <returns>
		/// <c>true</c> if path, attributes and time information of both nodes are equal;
		/// otherwise, <c>false</c>.
		/// </returns>
		protected bool oqhbc(covls dr)
		{
			return cysun.Equals(dr.cysun) && wejgd.Equals(dr.wejgd) && prsbp.Equals(dr.prsbp);
		}

		/// <summary>
		/// Called by <see cref="pixos.pazbh"/> before the node state is refreshed.
		/// </summary>
		protected virtual void znazn()
		{
		}

		#endregion

		#region Private methods

		private void StorePath(ghgjg nodePath)
		{
			pathHolder.chfey(nodePath);
		}

		private bool IsStateCurrent()
		{
			return sxbfa == currentState;
		}

		private bool TrySwapInfo(NodeInfo newInfo, NodeInfo currentInfo)
		{
			// Binding changes are compare-and-swap, so concurrent rebinds cannot overwrite each
			// other; the caller must pass the exact instance it read.
			return Interlocked.CompareExchange(ref bindingInfo, newInfo, currentInfo) == currentInfo;
		}

		private NodeInfo ReadInfo()
		{
			// Comparing emptyInfo against itself is an atomic read: the field is only replaced if
			// it already holds emptyInfo, and then with the same value.
			return Interlocked.CompareExchange(ref bindingInfo, emptyInfo, emptyInfo);
		}

		private void RefreshState()
		{
			bfcse node0 = currentState;

			// Nodes created detached always keep local storage, and stateDirty is never cleared
			// for them.
			if (ghqgj)
			{
				SwapState(localState, node0);
				return;
			}

			// The provider state is final: once chosen it is never switched back.
			if (node0 == providerState)
				return;

			// The provider state is used once the attach hook has finished, or when the provider
			// itself reports the node as attached.
			bfcse nodeNew = attachCompleted || !vvtjk() ? providerState : localState;
			SwapState(nodeNew, node0);

			stateDirty = false;
		}

		private void SwapState(bfcse newNode, bfcse oldNode)
		{
			// The state is replaced only if no other thread changed it since it was read.
			Interlocked.CompareExchange(ref currentState, newNode, oldNode);
		}

		private jqsat GetProvider()
		{
			return ReadInfo().Provider;
		}

		private bool IsLazy()
		{
			// A lazy node is one created attached but still parented to the vmpsk.thhwv
			// placeholder.
			return !ghqgj && sxsph.Equals(vmpsk.thhwv);
		}

		private void ClearCachedPath()
		{
			// Removing calculated values.
			pathHolder.iwlww((ghgjg)string.Empty);
		}
		#endregion

		#region Private classes
		/// <summary>
		/// Node state which reads and writes values through the provider of the node.
		/// </summary>
		private class ProviderState : bfcse, fbpdf
		{
			public T ztrxx<T>(object subject, string fieldName)
			{
				// Provider state forwards the two well-known keys to dedicated provider members;
				// any other key goes to the provider's own fbpdf storage.
				return (T)GetValue<T>(subject as covls, fieldName);
			}

			public void ececd<T>(object obj, string key, T value)
			{
				SetValue(obj as ntvjs, key, value);
			}

			public ntvjs dvypy<T>(ntvjs node, string key, T value)
			{
				return SetValue(node, key, value);
			}

			private static object GetValue<T>(ntvjs node, string fieldName)
			{
				jqsat f = node.wvuww;
				switch (fieldName)
				{
					case "___Rebex.Vfs_Attributes___":
						return f.pgzxq(node);

					case "___Rebex.Vfs____DateTimeInfo":
						return f.tncia(node);

					default:
						// The cast assumes the provider implements fbpdf; otherwise a custom key
						// throws InvalidCastException.
						return ((fbpdf)f).ztrxx<T>(node, fieldName);
				}
			}

			private ntvjs SetValue(ntvjs node, string key, object value)
			{
				jqsat f = (node as covls).wvuww;
				switch (key)
				{
					case "___Rebex.Vfs_Attributes___":
						return f.nhlzg(node, (NodeAttributes)value);

					case "___Rebex.Vfs____DateTimeInfo":
						return f.etmnd(node, (NodeTimeInfo)value);

					default:
						((fbpdf)f).ececd<object>(node, key, value);
						// Custom keys return null here, unlike the two well-known keys, which
						// return the provider's result node.
						return null;
				}
			}
		}

		/// <summary>
		/// Node state which holds values locally in the node.
		/// </summary>
		private class LocalState : bfcse, fbpdf
		{
			public T ztrxx<T>(object vfsNode, string storageKey)
			{
				return (T)GetValue<T>(vfsNode as ntvjs, storageKey);
			}

			public void ececd<T>(object vfsNode, string storageKey, T storageVal)
			{
				SetValue(vfsNode, storageKey, storageVal);
			}

			public ntvjs dvypy<T>(ntvjs node, string key, T value)
			{
				SetValue(node, key, value);
				return node;
			}

			private object GetValue<T>(ntvjs node, string storageKey)
			{
				// Values live on the attached chain root, so every wrapper in the chain shares one
				// set of attributes and times.
				var node0 = waolr.anwqi(node) as covls;
				object r = default(T);

				switch (storageKey)
				{
					case "___Rebex.Vfs_Attributes___":
						r = node0.attributesHolder.izybb;
						break;

					case "___Rebex.Vfs____DateTimeInfo":
						r = node0.timeInfoHolder.izybb;
						break;

					default:
						// Custom properties are read from the node passed in, not from the chain
						// root; a missing key yields default(T).
						var customProperty = node.forbg.ihkea(storageKey);
						r = customProperty.xabiw ? customProperty.naawg : r;
						break;
				}

				return r;
			}

			private void SetValue(object vfsNode, string storageKey, object storageVal)
			{
				var node = vfsNode as ntvjs;
				var node0 = waolr.anwqi(node) as covls;

				switch (storageKey)
				{
					case "___Rebex.Vfs_Attributes___":
						node0.attributesHolder.chfey((NodeAttributes)storageVal);
						break;

					case "___Rebex.Vfs____DateTimeInfo":
						node0.timeInfoHolder.chfey((NodeTimeInfo)storageVal);
						break;

					default:
						node.forbg.bzgna(storageKey, storageVal);
						break;
				}
			}
		}

		/// <summary>
		/// Defines settings for a node.
		/// </summary>
		private class NodeInfo
		{

			private jqsat provider;

			private ntvjs parent;

			public NodeInfo(jqsat p0, ntvjs p1)
			{
				Provider = p0;
				Parent = p1;
			}

			public NodeInfo()
				: this((jqsat) null, (ntvjs) null)
			{
			}

			public jqsat Provider
			{
				get { return provider; }
				private set { provider = value; }
			}

			public ntvjs Parent
			{
				get { return parent; }
				private set { parent = value; }
			}
		}
		#endregion
	}
}
