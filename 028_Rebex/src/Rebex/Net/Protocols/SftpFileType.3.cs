namespace Rebex.Net.Protocols
{
	// File types of SFTP protocol.
	internal enum SftpFileType : byte
	{
		/// <summary>
		/// Values start at 1 and the underlying type is byte.
		/// </summary>
		Regular = 1,
		Directory,
		Symlink,
		Special,
		Unknown
	}
}
