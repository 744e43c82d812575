/*
 * SFTP status codes carried in Status replies. InvalidHandle and UnknownHandle are two names for
 * 9.
 */
namespace Rebex.Net.Protocols
{
	internal enum SftpStatus : uint
	{
		Ok = 0u,
		Eof = 1u,
		NoSuchFile = 2u,
		PermissionDenied = 3u,
		Failure = 4u,
		BadMessage = 5u,
		NoConnection = 6u,
		ConnectionLost = 7u,
		OperationUnsupported = 8u,
		InvalidHandle = 9u,
		UnknownHandle = 9u,
		NoSuchPath = 10u,
		FileAlreadyExists = 11u,
		WriteProtect = 12u,
		NoMedia = 13u,
	}
}
