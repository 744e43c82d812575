/*
 * Four impersonation levels numbered 0 to 3, from Anonymous up to Delegation.
 */
namespace Rebex.SftpServer.Core;

public enum ImpersonationLevel
{
    Anonymous = 0,
    Identification = 1,
    Impersonation = 2,
    Delegation = 3,
}
