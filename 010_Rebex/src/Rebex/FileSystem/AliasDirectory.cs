/*
 * Presents a virtual node as a directory under an alias path and parent, with all behavior
 * inherited from AliasNode.
 */
using System.Collections.Generic;

namespace Rebex.FileSystem
{
	internal class AliasDirectory : AliasNode, IVirtualNode, IVirtualDirectory, IEnumerable<IVirtualDirectory>, System.Collections.IEnumerable
	{
#region Constructors and destructors
		/// <summary>
		/// The provider argument defaults to null and is passed to the base constructor unchanged.
		/// </summary>
		public AliasDirectory(IVirtualNode vfsFile, VirtualPath aliasPath, IVirtualDirectory aliasParent, VirtualFileSystemProvider vfsProvider = null)
			: base(vfsFile, aliasPath, aliasParent, vfsProvider)
		{
		}
#endregion
	}
}
