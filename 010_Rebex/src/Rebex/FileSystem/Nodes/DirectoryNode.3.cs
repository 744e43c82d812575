/*
 * Declares a concrete directory node type whose behavior all comes from DirectoryNodeBase.
 */
namespace Rebex.FileSystem.Nodes
{
	internal class DirectoryNode : DirectoryNodeBase, IDirectoryNode, INode, global::System.Collections.Generic.IEnumerable<INode>, global::System.Collections.IEnumerable
	{
		/// <summary>
		/// Forwards every argument unchanged to the base constructor; omitted options become
		/// default(NodeOptions).
		/// </summary>
		public DirectoryNode(IDirectoryNode parent, NodeName name, INode node, NodeOptions options = default(NodeOptions))
			: base(parent, name, node, options)
		{
		}
	}
}
