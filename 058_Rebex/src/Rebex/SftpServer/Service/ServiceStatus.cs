/*
 * Service states; the numbers are not in lifecycle order, so compare by name, not by size.
 */
using System.Reflection;

namespace Rebex.SftpServer.Service;

[Obfuscation]
public enum ServiceStatus
{
    Unknown = 0,
    NotFound = 1,
    Stopped = 2,
    Stopping = 3,
    Started = 4,
    Starting = 5,
}
