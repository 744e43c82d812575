// ReSharper disable once CheckNamespace

namespace tjfzh
{
	internal enum StorageFileMode
	{
		/// <summary>
		/// The values 1 to 5 match System.IO.FileMode for these members.
		/// </summary>
		CreateNew = 1,
		Create = 2,
		Open = 3,
		OpenOrCreate = 4,
		Truncate = 5,
	}
}
