namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Identifies a provider among the providers of one virtual file system; the providers take it
	/// at construction and no caller reads it yet. Written from its callers (MemoryFileSystemProvider).
	/// </summary>
	internal sealed class VfsProviderId
	{
	}
}
