/*
 * How an open call treats existing or missing files, numbered one to five.
 */
namespace Rebex.IO
{
	internal enum FileOpenMode
	{
		CreateNew = 1,
		CreateOrTruncate = 2,
		OpenExisting = 3,
		OpenOrCreate = 4,
		Truncate = 5,
	}
}
