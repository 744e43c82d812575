/*
 * Answers Windows permission questions about an account: whether a SID holds the logon-as-service
 * right, which file system rights it has on a path, and how those map onto the server's
 * FileAccessRights flags. Effective rights come from the Authz API. The path's security descriptor
 * is read and a client context is built from the SID against the single resource manager created
 * in the static constructor. A MAXIMUM_ALLOWED access check then returns the granted mask.
 * Failures surface as Win32Exception.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer;

public static class UserCheckHelper
{
    /// <summary>
    /// Created once per process in the static constructor and shared by every access check.
    /// </summary>
    private static readonly IntPtr _resourceManagerHandle;

    static UserCheckHelper()
    {
        // Auditing is turned off, so access checks raise no audit events.
        const int AUTHZ_RM_FLAG_NO_AUDIT = 0x1;

        if (!WinApiBindings.Authz.AuthzInitializeResourceManager(
                AUTHZ_RM_FLAG_NO_AUDIT,
                pfnAccessCheck: IntPtr.Zero,
                pfnComputeDynamicGroups: IntPtr.Zero,
                pfnFreeDynamicGroups: IntPtr.Zero,
                szResourceManagerName: null,
                out _resourceManagerHandle))
            throw LastError();
    }

    public static bool HasLogonAsServicePermission(SecurityIdentifier sid)
    {
        // LocalSystem is accepted without querying LSA.
        if (sid == WindowsIdentityHelper.LocalSystemSid)
            return true;

        // Exact, case-sensitive match against the right names that LSA returns.
        return LogonRightsHelper.GetLogonRights(sid).Contains(LogonRightsHelper.SeServiceLogonRight);
    }

    /// <summary>
    /// Maps Windows rights to server flags. Delete needs both Delete and
    /// DeleteSubdirectoriesAndFiles, because HasFlag with a combined value requires every bit.
    /// FullControl adds All on top.
    /// </summary>
    public static FileAccessRights GetAccessRights(FileSystemRights accessRights)
    {
        var result = FileAccessRights.None;

        if (accessRights.HasFlag(FileSystemRights.Read))
            result |= FileAccessRights.Read;

        if (accessRights.HasFlag(FileSystemRights.Write))
            result |= FileAccessRights.Write;

        if (accessRights.HasFlag(FileSystemRights.Delete | FileSystemRights.DeleteSubdirectoriesAndFiles))
            result |= FileAccessRights.Delete;

        if (accessRights.HasFlag(FileSystemRights.FullControl))
            result |= FileAccessRights.All;

        return result;
    }

    /// <summary>
    /// Determin effective permissions for given path and user SID.
    /// </summary>
    public static FileAccessRights GetFileAccessRights(string path, SecurityIdentifier sid, FileAccessRights fileAccessRights)
    {
        // The result holds each right in fileAccessRights that the SID is not granted on path; for
        // example, asking for Read | Write when only Read is granted returns Write.
        var accessRights = GetFileSystemRights(sid, path);

        FileAccessRights permissions = FileAccessRights.None;

        permissions |= GetFileAccessRight(FileAccessRights.Read, FileSystemRights.Read);
        permissions |= GetFileAccessRight(FileAccessRights.Write, FileSystemRights.Write);
        permissions |= GetFileAccessRight(FileAccessRights.Delete, FileSystemRights.Delete | FileSystemRights.DeleteSubdirectoriesAndFiles);

        return permissions;

        FileAccessRights GetFileAccessRight(FileAccessRights allRight, FileSystemRights singleRight)
        {
            // HasFlag on a composite FileSystemRights value requires every bit, so a partly
            // granted right counts as missing.
            return fileAccessRights.HasFlag(allRight) && !accessRights.HasFlag(singleRight) ? allRight : 0;
        }
    }

    public static FileAccessRights? GetFileAccessRightsForServiceDefinition(ServiceDefinition definition, string path, FileAccessRights fileAccessRights)
    {
        var sid = WindowsIdentityHelper.GetSidFromServiceUser(definition);
        // Null when no SID can be resolved for the service's account; the path is not examined in
        // that case.
        if (sid is null)
            return null;

        return GetFileAccessRights(path, sid, fileAccessRights);
    }

    public static void GrantLogonAsServicePermission(SecurityIdentifier sid)
    {
        LogonRightsHelper.SetLogonRights(sid, LogonRightsHelper.SeServiceLogonRight);
    }

    public static FileAccessRights GetAccessRights(SecurityIdentifier sid, string path)
    {
        var fileSystemRights = GetFileSystemRights(sid, path);
        return GetAccessRights(fileSystemRights);
    }

    public static FileSystemRights GetFileSystemRights(SecurityIdentifier sid, string path)
    {
        if (sid is null) throw new ArgumentNullException(nameof(sid));
        if (path is null) throw new ArgumentNullException(nameof(path));
        // Both files and directories are accepted; a missing path throws before any native call.
        if (!File.Exists(path) && !Directory.Exists(path))
            throw new ArgumentException(nameof(path));

        var securityInfo = WinApiBindings.SECURITY_INFORMATION.OWNER_SECURITY_INFORMATION
                           | WinApiBindings.SECURITY_INFORMATION.GROUP_SECURITY_INFORMATION
                           | WinApiBindings.SECURITY_INFORMATION.DACL_SECURITY_INFORMATION;

        // Pointer to the security descriptor
        IntPtr securityDescriptor;
        // Only the security descriptor pointer is kept; it is allocated by the system and released
        // with LocalFree in the finally block.
        var resultCode = WinApiBindings.Advapi32.GetNamedSecurityInfo(
            path,
            WinApiBindings.SE_OBJECT_TYPE.SE_FILE_OBJECT,
            securityInfo,
            out _, // SID's owner
            out _, // SID's primary group
            out _, // Access control list
            out _, // SACL
            out securityDescriptor);

        ThrowIf(resultCode);

        var sidBytes = new byte[sid.BinaryLength];
        sid.GetBinaryForm(sidBytes, 0);

        var identifier = default(WinApiBindings.LUID);
        IntPtr userSID = IntPtr.Zero;
        IntPtr hContext = IntPtr.Zero;
        // Four bytes receive the single 32-bit granted access mask the reply points to, matching
        // ResultListLength 1.
        IntPtr pArgs = Marshal.AllocHGlobal(4);

        // Allocate space for the SID
        IntPtr sidPtr = Marshal.AllocHGlobal(sidBytes.Length);
        // The SID is copied to unmanaged memory because the Authz context call takes a pointer.
        Marshal.Copy(sidBytes, 0, sidPtr, sidBytes.Length);

        // Setup dummy structures
        var authzAccessRequest =
            new WinApiBindings.AUTHZ_ACCESS_REQUEST
            {
                DesiredAccess = 0x02000000, // MAXIMUM_ALLOWED
                ObjectTypeList = null,
                OptionalArguments = null,
                ObjectTypeListLength = 0,
                PrincipalSelfSid = IntPtr.Zero
            };

        var authzAccessReply =
            new WinApiBindings.AUTHZ_ACCESS_REPLY
            {
                GrantedAccessMask = pArgs,
                ResultListLength = 1,
                SaclEvaluationResults = IntPtr.Zero,
                Error = Marshal.AllocHGlobal(1020)
            };

        try
        {
            // Create our context
            if (!WinApiBindings.Authz.AuthzInitializeContextFromSid(
                    flags: 0,
                    UserSid: sidPtr,
                    AuthzResourceManager: _resourceManagerHandle,
                    pExpirationTime: IntPtr.Zero,
                    Identitifier: identifier,
                    DynamicGroupArgs: IntPtr.Zero,
                    Context: out userSID))
                throw LastError();

            // Perform the access check
            if (!WinApiBindings.Authz.AuthzAccessCheck(
                    Flags: 0,
                    AuthzClientContext: userSID,
                    ref authzAccessRequest,
                    AuditEvent: IntPtr.Zero,
                    SecurityDescriptor: securityDescriptor,
                    OptionalSecurityDescriptorArray: null,
                    OptionalSecurityDescriptorCount: 0,
                    ref authzAccessReply,
                    hAccessCheckResults: out hContext))
                throw LastError();

            // The granted mask is read back from the reply buffer and cast directly, since file
            // access mask bits use the same values as FileSystemRights.
            return (FileSystemRights)Marshal.ReadInt32(authzAccessReply.GrantedAccessMask);
        }
        finally
        {
            // Deallocate our dummy memory
            Marshal.FreeHGlobal(pArgs);
            Marshal.FreeHGlobal(sidPtr);
            Marshal.FreeHGlobal(authzAccessReply.Error);
            // The context exists only if AuthzInitializeContextFromSid succeeded.
            if (userSID != IntPtr.Zero)
                AuthzFreeContext(userSID);
            WinApiBindings.Kernel32.LocalFree(securityDescriptor);
        }
    }

    [DllImport("authz.dll", SetLastError = true)]
    private static extern bool AuthzFreeContext(IntPtr hAuthzClientContext);

    /// <summary>
    /// LastError always throws, so a nonzero code never returns from here.
    /// </summary>
    private static void ThrowIf(int win32ResultCode)
    {
        if (win32ResultCode != 0)
            _ = LastError(win32ResultCode);
    }

    /// <summary>
    /// Declared to return Exception so that callers can write throw LastError(), but it throws the
    /// Win32Exception itself; with no code given it uses the last Win32 error recorded for the
    /// calling thread.
    /// </summary>
    internal static Exception LastError(int? win32ResultCode = null)
    {
        win32ResultCode ??= Marshal.GetLastWin32Error();
        throw new Win32Exception(win32ResultCode.Value);
    }
}
