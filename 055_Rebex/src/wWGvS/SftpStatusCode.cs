// Written from its caller (Sftp.ReportResponseRead, which logs a WRITE's OK status at debug level): the SFTP
// status code that a STATUS reply carries for success (SSH_FX_OK).
namespace wWGvS
{
	internal enum SftpStatusCode : uint
	{
		Success = 0
	}
}
