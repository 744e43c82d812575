namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies how ZIP archive will be opened.
	/// </summary>
	public enum OpenMode
	{
		/// <summary>
		/// Open ZIP archive if it exists, or create new one if file doesn't exists.
		/// Basically the same as <see cref="CreateNew"/> and if file exists, then <see cref="Open"/>.
		/// </summary>
		AcceptEmpty,

		/// <summary>
		/// Create new ZIP archive if file doesn't exists or replace existing file.
		/// File may not exist, so ZIP archive initially will be empty.
		/// </summary>
		CreateNew,

		/// <summary>
		/// Open existing ZIP archive or fail if file doesn't exists.
		/// </summary>
		Open
	}
}
