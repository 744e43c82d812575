using System.Collections.Generic;

namespace snsrg
{
	/// <summary>
	/// Declares no members of its own, so NodeBase must implement every interface listed here,
	/// including enumeration as INode.
	/// </summary>
	internal class DirectoryNode : NodeBase, INodeSource, INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DirectoryNode"/> class.
		/// </summary>
		/// <param name="protocol">The owning <see cref="INodeSource"/> instance.</param>
		/// <param name="parent">A reference to parent container.</param>
		/// <param name="path">The path.</param>
		/// <param name="mapping">An optional <see cref="NodeMapping"/> instance.</param>
		public DirectoryNode(INodeSource protocol, NodeContainer parent, INode path, NodeMapping mapping = null)
			: base(protocol, parent, path, mapping)
		{
		}
	}
}
