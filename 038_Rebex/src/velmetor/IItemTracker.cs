/*
 * Tracks FileSystemItem objects: add, remove, and membership tests by item or by path string.
 */
using Rebex.IO;

namespace velmetor
{
	internal interface IItemTracker
	{
		void Add(FileSystemItem item);

		void Remove(FileSystemItem item);

		bool Contains(FileSystemItem item);

		bool ContainsPath(string path);
	}
}
