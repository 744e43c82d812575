using Rebex.IO;

namespace blhug {
	/// <summary>
	/// Tracks Rebex FileSystemItem objects, with membership checks by item or by path string.
	/// </summary>
	internal interface IFileSystemItemTracker {
		void Add(FileSystemItem item);
		void Remove(FileSystemItem item);
		bool Contains(FileSystemItem item);
		bool ContainsPath(string path);
	}
}
