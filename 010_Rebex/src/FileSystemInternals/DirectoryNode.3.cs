/*
 * Defines a directory node whose constructor passes parent, path, source and optional attributes
 * (default null) unchanged to the base class.
 */
namespace FileSystemInternals
{
	internal class DirectoryNode : DirectoryNodeBase, IDirectoryNode, INode
	{
		public DirectoryNode(IDirectoryNode parent, NodePath path, INode source, NodeAttributes attributes = null)
			: base(parent, path, source, attributes)
		{
		}
	}
}
