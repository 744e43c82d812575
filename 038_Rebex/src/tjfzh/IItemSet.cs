/*
 * Set of FileSystemItem entries with add, remove and membership tests, also by path string.
 */
using Rebex.IO;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IItemSet
	{
		void Add(FileSystemItem entry);
		void Remove(FileSystemItem entry);
		bool Contains(FileSystemItem entry);
		bool ContainsPath(string entry);
	}
}
