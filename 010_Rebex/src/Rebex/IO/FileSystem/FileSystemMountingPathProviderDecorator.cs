using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Mounts a virtual root directory named after a protocol over the real structure.
	/// </summary>
	internal sealed class FileSystemMountingPathProviderDecorator : StructuralPathProviderDecorator
	{
		#region Fields

		public const string DirectoryRootName = "Directory_Root_{0}";
		private const string ClassName = "DirectoryVfsProviderDecorator";

		private readonly EntryBrowserBase _entryBrowser;
		private readonly MountRootDirectory _rootDirectory;

		#endregion

		#region Property

		/// <summary>
		/// Gets the entry browser which use this provider.
		/// </summary>
		/// <value>The entry browser.</value>
		public EntryBrowserBase EntryBrowser
		{
			get { return _entryBrowser; }
		}

		#endregion

		#region Constructors

		public FileSystemMountingPathProviderDecorator(EntryBrowserBase usedDirectory, string protocol)
			: base((usedDirectory.Provider as AliasDirectory), new ImmutableNodePath(usedDirectory.NodePath, (VfsPath)(protocol + ":")))
		{
			if (usedDirectory == null)
			{
				throw new ArgumentNullException("usedDirectory");
			}

			if (string.IsNullOrEmpty(protocol))
			{
				throw new ArgumentException("protocol");
			}

			_entryBrowser = usedDirectory;
			// The virtual root path is the protocol plus the directory separator, while the base
			// prefix uses the protocol plus a colon.
			_rootDirectory = new MountRootDirectory(EntryBrowser, (VfsPath)(protocol + VfsPathConstants.DirectorySeparator), null, this);
		}

		#endregion

		#region Methods

		public override string ToString()
		{
			return ClassName;
		}

		/// <summary>
		/// Gets the root directory of virtual view.
		/// </summary>
		/// <returns>virtual root directory</returns>
		protected override EntryBrowserBase GetVirtualRootDirectory()
		{
			return _rootDirectory;
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Converts the real node to a node of the virtual view.
		/// </summary>
		/// <param name="realPath">The real node.</param>
		/// <param name="depth">The virtual path of the node.</param>
		/// <returns>The node of the virtual view.</returns>
		protected override ForwardNode Convert(ForwardNode realPath, VfsPath depth)
		{
			// Real path nodes plus the optional virtual root are reversed and paired with path
			// segments counted from the end; pairs beyond depth.GetCount() are dropped by Zip.
			return FileBinderVfsManager.GetPathNodes(realPath, RealRoot.NodePath)
				.Concat(ConvertChilds(realPath, depth))
				.Reverse()
				.Zip(Enumerable.Range(0, depth.GetCount()),
					(node, index) => new ValuePair<ForwardNode, VfsPath>(node, depth.GetFromEnd(index)))
				.Aggregate((ForwardNode)null, (parent, pair) =>
				{
					// The shared root instance is returned as is so every converted path reuses
					// the same virtual root object.
					if (ReferenceEquals(pair.First, _rootDirectory))
					{
						return _rootDirectory;
					}

					return VirtualNodeFactory.Create(pair.First, pair.Second, parent as EntryBrowserBase, this, false);
				});
		}

		private IEnumerable<ForwardNode> ConvertChilds(ForwardNode realNode, VfsPath depth)
		{
			// The virtual root is inserted only when the virtual depth equals the real path length
			// of a non-root node.
			if (!realNode.NodePath.IsRoot && (depth.GetCount() == realNode.NodePath.GetCount()))
			{
				yield return _rootDirectory;
			}
		}

		#endregion
	}
}
