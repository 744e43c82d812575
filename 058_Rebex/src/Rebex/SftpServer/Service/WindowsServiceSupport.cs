// Written from its callers (WindowsServiceInstallator, WindowsServiceServiceExtensions): only the members they call.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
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
/// The "log on as a service" right (SeServiceLogonRight) of an account, read and granted through the
/// local security policy (advapi32), which is there only on Windows.
/// </summary>
public static class LogonAs
{
    private const string ServiceLogonRight = "SeServiceLogonRight";
    private const int PolicyCreateAccount = 0x10;
    private const int PolicyLookupNames = 0x800;
    private const uint StatusObjectNameNotFound = 0xC0000034;

    public static bool UserHasPrivilege(SecurityIdentifier sid)
    {
        var policy = OpenPolicy(PolicyLookupNames);
        try
        {
            var status = LsaEnumerateAccountRights(policy, ToBytes(sid), out var rights, out var count);
            // An account that holds no right at all is not found in the policy.
            if (status == StatusObjectNameNotFound)
                return false;
            Check(status);
            try
            {
                var size = Marshal.SizeOf<LsaUnicodeString>();
                for (var i = 0; i < count; i++)
                {
                    var right = Marshal.PtrToStructure<LsaUnicodeString>(rights + i * size);
                    if (Marshal.PtrToStringUni(right.Buffer, right.Length / 2) == ServiceLogonRight)
                        return true;
                }
                return false;
            }
            finally
            {
                LsaFreeMemory(rights);
            }
        }
        finally
        {
            LsaClose(policy);
        }
    }

    public static void GrantPrivilege(SecurityIdentifier sid)
    {
        var policy = OpenPolicy(PolicyLookupNames | PolicyCreateAccount);
        var buffer = Marshal.StringToHGlobalUni(ServiceLogonRight);
        try
        {
            var right = new LsaUnicodeString
            {
                Length = (ushort)(ServiceLogonRight.Length * 2),
                MaximumLength = (ushort)((ServiceLogonRight.Length + 1) * 2),
                Buffer = buffer,
            };
            Check(LsaAddAccountRights(policy, ToBytes(sid), new[] { right }, 1));
        }
        finally
        {
            Marshal.FreeHGlobal(buffer);
            LsaClose(policy);
        }
    }

    private static IntPtr OpenPolicy(int access)
    {
        if (!OperatingSystem.IsWindows())
            throw new PlatformNotSupportedException("The logon as a service right is kept in the Windows local security policy.");

        var attributes = new LsaObjectAttributes();
        Check(LsaOpenPolicy(IntPtr.Zero, ref attributes, access, out var policy));
        return policy;
    }

    private static byte[] ToBytes(SecurityIdentifier sid)
    {
        var bytes = new byte[sid.BinaryLength];
        sid.GetBinaryForm(bytes, 0);
        return bytes;
    }

    private static void Check(uint status)
    {
        if (status != 0)
            throw new Win32Exception(LsaNtStatusToWinError(status));
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct LsaUnicodeString
    {
        public ushort Length;
        public ushort MaximumLength;
        public IntPtr Buffer;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct LsaObjectAttributes
    {
        public int Length;
        public IntPtr RootDirectory;
        public IntPtr ObjectName;
        public uint Attributes;
        public IntPtr SecurityDescriptor;
        public IntPtr SecurityQualityOfService;
    }

    [DllImport("advapi32.dll")]
    private static extern uint LsaOpenPolicy(IntPtr systemName, ref LsaObjectAttributes objectAttributes, int desiredAccess, out IntPtr policyHandle);

    [DllImport("advapi32.dll")]
    private static extern uint LsaEnumerateAccountRights(IntPtr policyHandle, byte[] accountSid, out IntPtr userRights, out uint countOfRights);

    [DllImport("advapi32.dll")]
    private static extern uint LsaAddAccountRights(IntPtr policyHandle, byte[] accountSid, LsaUnicodeString[] userRights, uint countOfRights);

    [DllImport("advapi32.dll")]
    private static extern uint LsaClose(IntPtr objectHandle);

    [DllImport("advapi32.dll")]
    private static extern uint LsaFreeMemory(IntPtr buffer);

    [DllImport("advapi32.dll")]
    private static extern int LsaNtStatusToWinError(uint status);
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
