/*
 * SFTP file type codes, each stored in a single byte.
 */
namespace Rebex.Net.Protocols
{
	internal enum SftpFileType : byte
	{
		Regular = 1,
		Directory = 2,
		Symlink = 3,
		Special = 4,
		Unknown = 5,
	}
}
