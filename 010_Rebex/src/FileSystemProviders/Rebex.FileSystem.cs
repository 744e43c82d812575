/*
 * Builds a file system over a VFS provider and path mapping, reporting a resource-defined name and
 * delegating node creation to NodeFactory.
 */
namespace FileSystemProviders
{
	internal class MappedFileSystem : FileSystemBase
	{
		public MappedFileSystem(VfsProvider vfsProvider, PathMapping pathMapping)
			: base(vfsProvider, pathMapping) { }

		public override string Name {
			get {
				// The disposal check runs before the name is read.
				EnsureNotDisposed();
				return Resources.Strings.DefaultName;
			}
		}

		protected override FileSystemNode CreateNode(FileSystemNode node, NodeContext context)
		{
			return NodeFactory.Create(node, context, this);
		}
	}
}
