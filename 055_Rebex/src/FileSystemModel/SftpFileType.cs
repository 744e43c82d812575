namespace FileSystemModel
{
	/// <summary>
	/// Values 1 to 5 match the SFTP file type codes sent on the wire, so they must not be
	/// renumbered; the uint base matches the protocol's unsigned field.
	/// </summary>
	internal enum SftpFileType : uint
	{
		/// <summary>
		/// Regular file.
		/// </summary>
		SSH_FILEXFER_TYPE_REGULAR = 1,

		/// <summary>
		/// Directory.
		/// </summary>
		SSH_FILEXFER_TYPE_DIRECTORY = 2,

		/// <summary>
		/// Symbolic link.
		/// </summary>
		SSH_FILEXFER_TYPE_SYMLINK = 3,

		/// <summary>
		/// Special file.
		/// </summary>
		SSH_FILEXFER_TYPE_SPECIAL = 4,

		/// <summary>
		/// Unknown.
		/// </summary>
		SSH_FILEXFER_TYPE_UNKNOWN = 5
	}
}
