namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe action taken when target file already exists.
	/// </summary>
	/// <remarks>
	/// A file already exists if there is a file with the same name in the
	/// upload folder, or download folder.
	/// </remarks>
	public enum FtpActionOnExistingFiles
	{
		/// <summary>
		/// Throws an exception.
		/// </summary>
		ThrowException = 0x00,

		/// <summary>
		/// Skips existing files.
		/// </summary>
		SkipAll = 0x01,

		/// <summary>
		/// Overwrites existing files.
		/// </summary>
		OverwriteAll = 0x02,

		/// <summary>
		/// Overwrites existing files only if source file is newer than target file.
		/// </summary>
		OverwriteOlder = 0x03,

		/// <summary>
		/// Overwrites existing files only if source file is different than target file.
		/// </summary>
		OverwriteDifferentSize = 0x04
	}
}
