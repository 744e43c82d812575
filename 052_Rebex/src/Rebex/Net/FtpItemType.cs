namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe type of item.
	/// </summary>
	public enum FtpItemType
	{
		/// <summary>
		/// Item is a file.
		/// </summary>
		File = 0,

		/// <summary>
		/// Item is a directory.
		/// </summary>
		Directory = 1,

		/// <summary>
		/// Item is a symlink.
		/// </summary>
		Symlink = 2
	}
}
