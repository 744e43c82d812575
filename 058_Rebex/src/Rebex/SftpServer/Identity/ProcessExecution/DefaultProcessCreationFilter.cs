/*
 * Allows a process start when no user is given or system-account use was enabled; otherwise allows
 * it only if the host process user is not LocalSystem, compared by SID.
 */
#nullable enable
namespace Rebex.SftpServer.Identity.ProcessExecution;

using System;
using JetBrains.Annotations;

[PublicAPI]
public class DefaultProcessCreationFilter : IProcessCreationFilter
{
    private readonly bool allowSystemAccount;

    private readonly UserInfo hostProcessUser;

    public DefaultProcessCreationFilter(bool allowSystemAccount, UserInfo hostProcessUser)
    {
        this.allowSystemAccount = allowSystemAccount;
        // A null host user is rejected here, so the SID comparison below never reads a null.
        this.hostProcessUser = hostProcessUser ?? throw new ArgumentNullException(nameof(hostProcessUser));
    }

    public bool ValidateProcessStartInfo(ProcessStartInfo psi, UserInfo? userInfo)
    {
        if (userInfo == null) return true;
        if (allowSystemAccount) return true;

        return hostProcessUser.Sid != UserInfo.LocalSystem.Sid;
    }
}
