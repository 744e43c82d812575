namespace pghaz
{
using System.Collections.Generic;

/// <summary>
/// Enumerates items of a synchronized file system item.
/// <para>
/// <i>This is a synchronized version of class. It is designed for situations, when access to file system items from multiple threads is necessary.</i>
/// </para>
/// </summary>
internal class ZipItemSyncMatchesEnumerator : SyncFileSystemItemEnumerator, ISyncZipItem, ISyncFileSystemItem, IEnumerable<ISyncFileSystemItem>, System.Collections.IEnumerable
{

	/// <summary>
	/// Initializes a new instance of the <see cref="ZipItemSyncMatchesEnumerator"/> class.
	/// </summary>
	public ZipItemSyncMatchesEnumerator(ISyncZipItem parent, FileSystemItemEnumerator innerEnumerator, ISyncFileSystemItem syncRoot, IFileSystemItemFilter itemFilter = null)
		: base(parent, innerEnumerator, syncRoot, itemFilter)
	{
	}
}
}
