/*
 * FTP client operations; None is value 0 and the default.
 */
namespace aymjo
{
	internal enum FtpOperation
	{
		None,
		Connect,
		Login,
		Logout,
		ChangeDirectory,
		GetList,
		GetFile,
		PutFile,
		DeleteFile,
		Rename,
		CreateDirectory,
		RemoveDirectory,
		SendCommand
	}
}
