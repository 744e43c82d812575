/*
 * Outcome codes for a command: success, plain failure, cancellation, or a specific error kind.
 */
namespace Rebex.SftpServer
{
    public enum CommandResult
    {
        Success = 0,
        Failed = 1,
        Canceled = 2,
        InvalidArguments = 3,
        AccessDenied = 4,
        NotFound = 5,
    }
}
