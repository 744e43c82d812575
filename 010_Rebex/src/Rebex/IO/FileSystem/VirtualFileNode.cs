namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// A new file whose content is taken from another node, of this or another provider. Written
	/// from its callers (ReadWriteVirtualFileSystemProviderBase, MemoryFileSystemProvider).
	/// </summary>
	internal class VirtualFileNode : FileNode
	{
		private readonly NodeBase sourceNode;

		public VirtualFileNode(string name, DirectoryNode parent, NodeBase sourceNode)
			: base(name, parent)
		{
			this.sourceNode = sourceNode;
		}

		public NodeBase SourceNode
		{
			get { return sourceNode; }
		}
	}
}
