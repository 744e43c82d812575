/*
 * Stands in for a directory node whose real directory and provider are built only when first
 * needed, using two factories passed to the constructor. Most members forward to RealDirectory, so
 * the first access of almost any kind triggers creation. The real directory is then cached in one
 * RealDirectoryInfo record together with its refresh and mount capabilities, so the casts run only
 * once. The provider and the linked view are created lazily in the same way, and a conditional
 * store keeps one shared instance when several threads make the first call together.
 */
using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Directory node which lazily creates the real directory and its provider and forwards all calls to the real directory.
	/// </summary>
	internal partial class SubPathProvider : EntryBrowserBase, ForwardNode, IEnumerable<ForwardNode>, IMountedDirectory, IRefreshable
	{
		/// <summary>
		/// Called by EnsureRealDirectory. It may run more than once if threads race on the first
		/// access, but only the result stored first is kept.
		/// </summary>
		private readonly Func<EntryBrowserBase> _realDirectoryFactory;
		private readonly Func<VirtualFileSystemProvider> _vfsProviderFactory;
		/// <summary>
		/// Null until the first access. After that it holds the directory and its capability casts
		/// as one record, so readers never see a half-filled state.
		/// </summary>
		private readonly AtomicReference<RealDirectoryInfo> _realDirectory;
		private readonly AtomicReference<SubPathProvider> _linkedView;
		/// <summary>
		/// Written only through Interlocked.CompareExchange in GetOrCreateProvider, so once it is
		/// non-null it does not change.
		/// </summary>
		private VirtualFileSystemProvider _vfsProvider;

		/// <summary>
		/// Initializes a new instance of the <see cref="SubPathProvider"/> class.
		/// </summary>
		/// <param name="realDirectoryFactory">Creates the real directory.</param>
		/// <param name="vfsProviderFactory">Creates the provider.</param>
		public SubPathProvider(Func<EntryBrowserBase> realDirectoryFactory, Func<VirtualFileSystemProvider> vfsProviderFactory)
		{
			if (realDirectoryFactory == null)
			{
				throw new ArgumentNullException("realDirectoryFactory");
			}

			if (vfsProviderFactory == null)
			{
				throw new ArgumentNullException("vfsProviderFactory");
			}

			_realDirectoryFactory = realDirectoryFactory;
			_vfsProviderFactory = vfsProviderFactory;
			_realDirectory = new AtomicReference<RealDirectoryInfo>(null);
			_linkedView = new AtomicReference<SubPathProvider>(null);
		}

		/// <summary>
		/// Gets the real directory, creating it on first use.
		/// </summary>
		public EntryBrowserBase RealDirectory
		{
			get
			{
				EnsureRealDirectory();
				// The field is read again rather than using a local from EnsureRealDirectory. This
				// returns the record that won any race.
				return _realDirectory.Value.Directory;
			}
		}

		public void Refresh()
		{
			GetRefreshable().Refresh();
		}

		public void Invalidate()
		{
			GetRefreshable().Invalidate();
		}

		public void Attach(VirtualFileSystemProvider provider)
		{
			GetRefreshable().Attach(provider);
		}

		public void Detach()
		{
			GetRefreshable().Detach();
		}

		/// <summary>
		/// Gets the enumerator of the real directory.
		/// </summary>
		/// <returns>The enumerator.</returns>
		public IEnumerator<ForwardNode> GetEnumerator()
		{
			return ((IEnumerable<ForwardNode>)RealDirectory).GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((System.Collections.IEnumerable)RealDirectory).GetEnumerator();
		}

		/// <summary>
		/// Gets the provider, creating it on first use.
		/// </summary>
		public VirtualFileSystemProvider Provider
		{
			get { return GetOrCreateProvider(); }
		}

		public string FullName
		{
			get { return RealDirectory.FullName; }
		}

		public string Name
		{
			get { return RealDirectory.Name; }
		}

		public string DisplayName
		{
			get { return RealDirectory.DisplayName; }
		}

		public VfsPath NodePath
		{
			get { return RealDirectory.NodePath; }
		}

		/// <summary>
		/// These members are fixed rather than forwarded. Whatever the real directory reports, this
		/// node presents itself as virtual and outside any caching.
		/// </summary>
		public NodeType NodeType
		{
			get { return NodeType.VirtualDirectory; }
		}

		public ForwardNode Parent
		{
			get { return RealDirectory.Parent; }
		}

		public bool IsVirtual
		{
			get { return true; }
		}

		public bool IsCached
		{
			get { return RealDirectory.IsCached; }
		}

		/// <value>Always false.</value>
		public bool IsProtocolCacheEnabled
		{
			get { return false; }
		}

		public bool IsCacheNode
		{
			get { return false; }
		}

		public long Length
		{
			get { return RealDirectory.Length; }
		}

		public NodeAttributes Attributes
		{
			get { return RealDirectory.Attributes; }
		}

		public NodeTimeInfo TimeInfo
		{
			get { return RealDirectory.TimeInfo; }
		}

		public bool IsReadOnly
		{
			get { return RealDirectory.IsReadOnly; }
		}

		public object UserData
		{
			get { return RealDirectory.UserData; }
			set { RealDirectory.UserData = value; }
		}

		public IEnumerable<ForwardNode> GetChildren()
		{
			return RealDirectory.GetChildren();
		}

		public IEnumerable<ForwardNode> GetChildren(NodeType nodeType)
		{
			return RealDirectory.GetChildren(nodeType);
		}

		public NodeContent GetContent(NodeContentParameters contentParameters)
		{
			return RealDirectory.GetContent(contentParameters);
		}

		public ForwardNode Create()
		{
			return RealDirectory.Create();
		}

		public ForwardNode Delete()
		{
			return RealDirectory.Delete();
		}

		public ForwardNode Rename(string newName)
		{
			return RealDirectory.Rename(newName);
		}

		public ForwardNode CopyTo(ForwardNode target)
		{
			return RealDirectory.CopyTo(target);
		}

		public ForwardNode MoveTo(ForwardNode target)
		{
			return RealDirectory.MoveTo(target);
		}

		public ForwardNode SetContent(NodeContent content)
		{
			return RealDirectory.SetContent(content);
		}

		public ForwardNode SetAttributes(NodeAttributes attributes)
		{
			return RealDirectory.SetAttributes(attributes);
		}

		public ForwardNode SetTimeInfo(NodeTimeInfo timeInfo)
		{
			return RealDirectory.SetTimeInfo(timeInfo);
		}

		public bool Exists()
		{
			return RealDirectory.Exists();
		}

		public ForwardNode AttachTo(EntryBrowserBase parent)
		{
			return RealDirectory.AttachTo(parent);
		}

		/// <summary>
		/// Determine whether exists path to node.
		/// </summary>
		/// <param name="extendedMask">Condition to check.</param>
		/// <returns>True if the condition is met.</returns>
		public bool IsValid(Func<ForwardNode, bool> extendedMask)
		{
			return RealDirectory.IsValid(extendedMask);
		}

		public VirtualFileSystemProvider GetProvider()
		{
			return RealDirectory.GetProvider();
		}

		public IEnumerable<EntryBrowserBase> GetDirectories()
		{
			return RealDirectory.GetDirectories();
		}

		public IEnumerable<MountPoint> GetMountPoints()
		{
			return RealDirectory.GetMountPoints();
		}

		public ForwardNode Wrap(ForwardNode node)
		{
			return RealDirectory.Wrap(node);
		}

		/// <summary>
		/// Uses the cast cached at creation. MountedDirectory stays null when the real directory
		/// does not implement IMountedDirectory.
		/// </summary>
		public VfsPath GetMountPath()
		{
			return GetMountedDirectory().GetMountPath();
		}

		public MountInfo MountInfo
		{
			get { return GetMountedDirectory().MountInfo; }
		}

		/// <summary>
		/// Gets the linked view of this directory, creating it on first use.
		/// </summary>
		/// <returns>The linked view.</returns>
		public ForwardNode GetLinkedView()
		{
			// Fast path once a view exists, so later calls allocate nothing.
			if (_linkedView.Value != null)
			{
				return _linkedView.Value;
			}

			SubPathProvider view = new SubPathProvider(this);
			// The condition accepts the new view only while no view is stored. Returning Value
			// rather than the local means every racing caller gets the same view, and a losing
			// instance is discarded.
			_linkedView.TrySet(view, (current, proposed) => current == null);
			return _linkedView.Value;
		}

		/// <summary>
		/// Gets the real node instance.
		/// </summary>
		/// <returns>The node instance.</returns>
		public ForwardNode GetNodeInstance()
		{
			// Identity is delegated to the linked view, so repeated calls return one object per
			// instance.
			return GetLinkedView();
		}

		/// <summary>
		/// Creates the real directory if it was not created yet.
		/// </summary>
		public void EnsureRealDirectory()
		{
			// This check is not atomic. Two threads can both pass it and both call the factory,
			// and the TrySet below settles which result is kept.
			if (_realDirectory.Value != null)
			{
				return;
			}

			EntryBrowserBase directory = _realDirectoryFactory();
			IRefreshable refreshable = directory as IRefreshable;
			// A directory without refresh support gets NullRefreshable.Instance. Refresh,
			// Invalidate, Attach and Detach therefore always have a target.
			if (!(directory is IRefreshable))
			{
				refreshable = NullRefreshable.Instance;
			}

			// An `as` cast, so this is null rather than an exception when the directory lacks
			// mount support.
			IMountedDirectory mountedDirectory = directory as IMountedDirectory;
			RealDirectoryInfo info = new RealDirectoryInfo
			{
				Directory = directory,
				Refreshable = refreshable,
				MountedDirectory = mountedDirectory
			};

			// The record is stored only if none is present. A record built by a slower racing
			// thread is dropped, along with the directory its factory call produced.
			_realDirectory.TrySet(info, (current, proposed) => current == null);
		}

		private VirtualFileSystemProvider GetOrCreateProvider()
		{
			// The fast path skips the factory once a provider exists.
			if (_vfsProvider != null)
			{
				return _vfsProvider;
			}

			VirtualFileSystemProvider provider = _vfsProviderFactory();
			// The provider is stored only if the field is still null. Reading the field afterwards
			// returns the winner, so a provider built in a lost race is discarded.
			Interlocked.CompareExchange(ref _vfsProvider, provider, null);
			return _vfsProvider;
		}

		private IRefreshable GetRefreshable()
		{
			EnsureRealDirectory();
			// Never null once EnsureRealDirectory has run, because of the NullRefreshable
			// substitution.
			return _realDirectory.Value.Refreshable;
		}

		private IMountedDirectory GetMountedDirectory()
		{
			EnsureRealDirectory();
			return _realDirectory.Value.MountedDirectory;
		}

		public NodeContext Context
		{
			get
			{
				EnsureRealDirectory();
				// Reads through the cached record directly and gives the same directory
				// RealDirectory would return.
				return _realDirectory.Value.Directory.Context;
			}
		}

		/// <summary>
		/// Holds the real directory and its optional capabilities.
		/// </summary>
		private class RealDirectoryInfo
		{
			private EntryBrowserBase _directory;
			private IMountedDirectory _mountedDirectory;
			private IRefreshable _refreshable;

			public EntryBrowserBase Directory
			{
				get { return _directory; }
				set { _directory = value; }
			}

			public IMountedDirectory MountedDirectory
			{
				get { return _mountedDirectory; }
				set { _mountedDirectory = value; }
			}

			public IRefreshable Refreshable
			{
				get { return _refreshable; }
				set { _refreshable = value; }
			}
		}
	}
}
