/*
 * Where logs are sent: nowhere, the console, a file or the event log.
 */
namespace Rebex.SftpServer
{
    public enum LogTarget
    {
        None = 0,
        Console = 1,
        File = 2,
        EventLog = 3,
    }
}
