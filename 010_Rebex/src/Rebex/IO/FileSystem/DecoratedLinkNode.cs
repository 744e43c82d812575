/*
 * Exposes an ILink under an alias path. The base class supplies the path and node behaviour, and
 * all four link members forward unchanged to the wrapped link.
 */
namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Exposes a link node under an alias path.
	/// </summary>
	internal class DecoratedLinkNode : FileSystemNodeBase, ILink
	{
		private readonly ILink _link;

		public DecoratedLinkNode(ILink link, FileSystemPath aliasPath, IFileSystemNode childNode, FileSystem fileSystem = null)
			: base(link, aliasPath, childNode, fileSystem)
		{
			// Kept as ILink because the base class stores the same object only as IFileSystemNode.
			_link = link;
		}

		public IFileSystemNode TargetNode
		{
			get { return _link.TargetNode; }
		}

		public IFileSystemNode GetTargetNode()
		{
			return _link.GetTargetNode();
		}

		public OperationResult ResolveTarget()
		{
			return _link.ResolveTarget();
		}

		public OperationResult CheckIfLoop()
		{
			return _link.CheckIfLoop();
		}
	}
}
