/*
 * SFTP status codes, from Ok (0) to NoMedia (13); InvalidHandle and NoSuchHandle both equal 9.
 */
namespace Rebex.Net.Protocols
{
	// Status codes of SFTP protocol.
	internal enum SftpStatusCode : uint
	{
		Ok,
		Eof,
		NoSuchFile,
		PermissionDenied,
		Failure,
		BadMessage,
		NoConnection,
		ConnectionLost,
		OperationUnsupported,
		InvalidHandle,
		NoSuchHandle = 9u,
		NoSuchPath,
		FileAlreadyExists,
		WriteProtect,
		NoMedia
	}
}
