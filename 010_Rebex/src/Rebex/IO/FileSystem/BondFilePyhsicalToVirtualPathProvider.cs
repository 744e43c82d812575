using Rebex.IO.FileSystem;
using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Wrappig class for hybrid file system (ALIAS, it's are replace on fly the target path).
	/// </summary>
	internal class BondFilePyhsicalToVirtualPathProvider : StructuralPathProviderDecorator
	{
		private const string ClassName = "HybridFsAliasPathProviderDecorator";

		/// <summary>
		/// Gets the name of Virtual file system node.
		/// </summary>
		/// <value>The name.</value>
		public override string Name
		{
			get
			{
				// Called before every read of the name.
				SetAsVirtualFileSystem();
				return VirtualFileSystemNode.NodeInstance.Name;
			}
		}

		/// <summary>
		/// Initializes a new instance of the BondFilePyhsicalToVirtualPathProvider class.
		/// </summary>
		/// <param name="usedDirectory">The used directory.</param>
		/// <param name="prefix">The node prefix.</param>
		public BondFilePyhsicalToVirtualPathProvider(AliasDirectory usedDirectory, ImmutableNodePath prefix)
			: base(usedDirectory, prefix)
		{
        }

		/// <summary>
		/// Converts the real node to a new file system node.
		/// </summary>
		/// <param name="realNode">The real node.</param>
		/// <param name="depth">Path to the node.</param>
		/// <returns>The newly converted file system node.</returns>
		protected override ForwardNode Convert(ForwardNode realNode, VfsPath depth)
		{
			return FileBinderVfsManager.Convert(realNode, depth, this);
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			return ClassName;
		}
	}
}
