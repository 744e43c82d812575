namespace Rebex.IO
{
	// Specifies how the operating system should open a file.
	internal enum StorageMode
	{
		/// <summary>
		/// Numbering starts at 1, so default(StorageMode) names no member.
		/// </summary>
		CreateNew = 1,
		Create,
		Open,
		OpenOrCreate,
		Truncate
	}
}
