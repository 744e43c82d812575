using System;

namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe Unix file permissions.
	/// </summary>
	[Flags]
	public enum FtpItemPermissions
	{
		/// <summary>
		/// No permissions at all in any mode.
		/// </summary>
		None = 0x0000,

		/// <summary>
		/// Exec/search permission for other users.
		/// </summary>
		OthersExecute = 0x0001,
 
		/// <summary>
		/// Write permission for other users.
		/// </summary>
		OthersWrite = 0x0002,

		/// <summary>
		/// Read permission for other users.
		/// </summary>
		OthersRead = 0x0004,

		/// <summary>
		/// Exec/search permission for group.
		/// </summary>
		GroupExecute = 0x0008,

		/// <summary>
		/// Write permission for group.
		/// </summary>
		GroupWrite = 0x0010,

		/// <summary>
		/// Read permission for group.
		/// </summary>
		GroupRead = 0x0020,

		/// <summary>
		/// Exec/search permission for owner.
		/// </summary>
		OwnerExecute = 0x0040,

		/// <summary>
		/// Write permission for owner.
		/// </summary>
		OwnerWrite = 0x0080,

		/// <summary>
		/// Read permission for owner.
		/// </summary>
		OwnerRead = 0x0100,

		/// <summary>
		/// Sticky bit.
		/// </summary>
		Sticky = 0x0200,

		/// <summary>
		/// SetGroupId on execution.
		/// </summary>
		SetGid = 0x0400,

		/// <summary>
		/// SetUserId on execution.
		/// </summary>
		SetUid = 0x0800
	}
}
