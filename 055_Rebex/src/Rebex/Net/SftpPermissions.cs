using System;

namespace Rebex.Net
{
	/// <summary>
	/// Defines permissions for items stored on the SFTP server.
	/// </summary>
	[Flags]
	public enum SftpPermissions : int
	{
		/// <summary>
		/// Others can execute.
		/// </summary>
		OthersExecute	= /*S_IXOTH*/ 0x01,
		/// <summary>
		/// Others can write.
		/// </summary>
		OthersWrite		= /*S_IWOTH*/ 0x02,
		/// <summary>
		/// Others can read.
		/// </summary>
		OthersRead		= /*S_IROTH*/ 0x04,
		/// <summary>
		/// Group can execute.
		/// </summary>
		GroupExecute	= /*S_IXGRP*/ 0x08,
		/// <summary>
		/// Group can write.
		/// </summary>
		GroupWrite		= /*S_IWGRP*/ 0x10,
		/// <summary>
		/// Group can read.
		/// </summary>
		GroupRead		= /*S_IRGRP*/ 0x20,
		/// <summary>
		/// Owner can execute.
		/// </summary>
		OwnerExecute	= /*S_IXUSR*/ 0x40,
		/// <summary>
		/// Owner can write.
		/// </summary>
		OwnerWrite		= /*S_IWUSR*/ 0x80,
		/// <summary>
		/// Owner can read.
		/// </summary>
		OwnerRead		= /*S_IRUSR*/ 0x100,
		/// <summary>
		/// Sticky bit.
		/// </summary>
		Sticky			= /*S_ISVTX*/ 0x200,
		/// <summary>
		/// Set GID (group ID).
		/// </summary>
		SetGid			= /*S_ISGID*/ 0x400,
		/// <summary>
		/// Set UID (user ID).
		/// </summary>
		SetUid			= /*S_ISUID*/ 0x800,
	}
}
