// Written from its callers (WindowsServiceInstallator, WindowsServiceServiceExtensions): only the members they call.
using System;
using System.Security.Principal;

namespace Rebex.SftpServer.Service;

/// <summary>
/// The Windows account a service runs under.
/// </summary>
public interface IWindowsServiceUser
{
    SecurityIdentifier SID { get; }

    string User { get; }

    /// <summary>
    /// The service user of that name (SYSTEM or none is the built-in account), resolved to its SID.
    /// </summary>
    static IWindowsServiceUser For(string userName) => new AccountServiceUser(przdo.ServiceAccount.Parse(userName));
}

internal sealed class AccountServiceUser : IWindowsServiceUser
{
    private readonly przdo.ServiceAccount account;

    public AccountServiceUser(przdo.ServiceAccount account) => this.account = account;

    public SecurityIdentifier SID => account.Sid;

    public string User => account.UserName;
}

/// <summary>
/// The "log on as a service" right (SeServiceLogonRight) of an account, through garrito.LsaAccountRights.
/// </summary>
public static class LogonAs
{
    public static bool UserHasPrivilege(SecurityIdentifier sid)
        => Array.IndexOf(garrito.LsaAccountRights.GetAccountRights(sid), garrito.LsaAccountRights.ServiceLogonRight) >= 0;

    public static void GrantPrivilege(SecurityIdentifier sid)
        => garrito.LsaAccountRights.AddAccountRights(sid, garrito.LsaAccountRights.ServiceLogonRight);
}

public enum Feature
{
    EventLog,
}

/// <summary>
/// Features that can be switched off.
/// </summary>
public static class FeatureSwitch
{
    // No file switches a feature off, so every feature is on.
    public static bool IsOff(Feature feature) => false;
}

/// <summary>
/// The Windows Event Log that the service writes to.
/// </summary>
public static class EventLogSink
{
    /// <summary>
    /// The Event Log is there only on Windows; elsewhere no event source can be made for it.
    /// </summary>
    public static void Prepare()
    {
        if (!OperatingSystem.IsWindows())
            throw new PlatformNotSupportedException("The Windows Event Log is available only on Windows.");
    }
}
