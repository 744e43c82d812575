/*
 * Chooses how a process is started; None (zero) forces none of the three start calls.
 */
namespace Rebex.SftpServer.Processes;

public enum ProcessStartStrategy
{
    None = 0,
    ForceCreateProcessAsUser = 1,
    ForceCreateProcessWithToken = 2,
    ForceCreateProcessWithLogon = 3,
}
