/*
 * Declares a directory node type that can contain and enumerate child nodes.
 */
namespace Rebex.FileSystem.Nodes;

internal class DirectoryNode : NodeBase, INodeContainer, INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
{
	/// <summary>
	/// Passes every argument unchanged to NodeBase; attributes may be omitted.
	/// </summary>
	public DirectoryNode(INodeContainer container, NodeName name, INode sourceNode, NodeAttributes attributes = null)
		: base(container, name, sourceNode, attributes)
	{
	}
}
