/*
 * Keeps the base provider's behaviour, reports its name from a resource string, and passes each
 * node to NodeWrapper together with itself.
 */
namespace VirtualFileSystem {
	internal class MappedFileSystemProvider : FileSystemProviderBase {
		public MappedFileSystemProvider(VfsProvider vfsProvider, PathMapping pathMapping)
			: base(vfsProvider, pathMapping) {
		}
		public override string ProviderName {
			get {
				EnsureNotDisposed();
				return ResourceStrings.Names.MappedProviderName;
			}
		}
		protected override FileSystemNode WrapNode(FileSystemNode node, NodeContext context) {
			// Passing this provider lets the wrapper link each node to it.
			return NodeWrapper.Wrap(node, context, this);
		}
	}
}
