/*
 * Works out which file access rights a Windows security identifier effectively holds on a path,
 * and maps them to the SFTP server's FileAccessRights. The static constructor opens one authz
 * resource manager that every check shares. xfoyi reads the path's security descriptor, builds a
 * client context from the SID, runs an access check and returns the granted FileSystemRights mask.
 * yuszl turns such a mask into FileAccessRights, and owsbf chains the two. xkkrd and cgefo report
 * which requested rights are absent, and native failures surface as Win32Exception through mpwlf.
 */
namespace przdo;

public static class lhczs
{
    /// <summary>
    /// Created once in the static constructor and used by every xfoyi call; nothing here releases
    /// it.
    /// </summary>
    private static readonly nint resourceManager;

    static lhczs()
    {
        // On failure mpwlf throws from the type initializer, so the first use of the class fails
        // with a TypeInitializationException and later uses keep failing.
        if (!global::pmgae.iedmp.AuthzInitializeResourceManager(1, global::System.IntPtr.Zero, global::System.IntPtr.Zero, global::System.IntPtr.Zero, null, out resourceManager))
            throw global::przdo.lhczs.mpwlf();
    }

    /// <summary>
    /// True when sid equals pyxrq.eeagm, or when the values arxes.sbmhh returns for sid include the
    /// same string that qcvnb passes to arxes.xulzq.
    /// </summary>
    public static bool wlpwg(global::System.Security.Principal.SecurityIdentifier sid)
        => sid == global::przdo.pyxrq.eeagm || global::System.Linq.Enumerable.Contains(global::przdo.arxes.sbmhh(sid), global::af.av(11156));

    public static global::Rebex.SftpServer.FileAccessRights yuszl(global::System.Security.AccessControl.FileSystemRights rights)
    {
        // HasFlag with a combined value needs every bit of it, so a mask holding only part of Read
        // or Write adds nothing; Delete needs both DeleteSubdirectoriesAndFiles and Delete.
        global::Rebex.SftpServer.FileAccessRights result = 0;
        if (rights.HasFlag(global::System.Security.AccessControl.FileSystemRights.Read))
            result |= global::Rebex.SftpServer.FileAccessRights.Read;
        if (rights.HasFlag(global::System.Security.AccessControl.FileSystemRights.Write))
            result |= global::Rebex.SftpServer.FileAccessRights.Write;
        if (rights.HasFlag(global::System.Security.AccessControl.FileSystemRights.DeleteSubdirectoriesAndFiles | global::System.Security.AccessControl.FileSystemRights.Delete))
            result |= global::Rebex.SftpServer.FileAccessRights.Delete;
        // FullControl ORs in All, which covers whatever the earlier checks added.
        if (rights.HasFlag(global::System.Security.AccessControl.FileSystemRights.FullControl))
            result |= global::Rebex.SftpServer.FileAccessRights.All;
        return result;
    }

    public static global::Rebex.SftpServer.FileAccessRights xkkrd(string filePath, global::System.Security.Principal.SecurityIdentifier sid, global::Rebex.SftpServer.FileAccessRights requested)
    {
        // The granted mask is fetched once and each of the three rights is compared against it.
        // Example: requested Read|Write with only the Read mask granted gives Write; requested
        // bits other than Read, Write and Delete are never reported.
        var check = new global::przdo.lhczs.RightsCheck { Requested = requested };
        global::Rebex.SftpServer.FileAccessRights missing = 0;
        check.Granted = global::przdo.lhczs.xfoyi(sid, filePath);
        missing |= MissingRight(global::Rebex.SftpServer.FileAccessRights.Read, global::System.Security.AccessControl.FileSystemRights.Read, ref check);
        missing |= MissingRight(global::Rebex.SftpServer.FileAccessRights.Write, global::System.Security.AccessControl.FileSystemRights.Write, ref check);
        missing |= MissingRight(global::Rebex.SftpServer.FileAccessRights.Delete, global::System.Security.AccessControl.FileSystemRights.DeleteSubdirectoriesAndFiles | global::System.Security.AccessControl.FileSystemRights.Delete, ref check);
        return missing;
    }

    public static global::Rebex.SftpServer.FileAccessRights? cgefo(this global::DasMulli.Win32.ServiceUtils.ServiceDefinition service, string filePath, global::Rebex.SftpServer.FileAccessRights requested)
    {
        // When no SID is resolved for the service, the result is null instead of an exception.
        global::System.Security.Principal.SecurityIdentifier? sid = global::przdo.epxqo.anlnl(service);
        return sid == null ? null : global::przdo.lhczs.xkkrd(filePath, sid, requested);
    }

    public static void qcvnb(global::System.Security.Principal.SecurityIdentifier sid) => global::przdo.arxes.xulzq(sid, new[] { global::af.av(11156) });

    public static global::Rebex.SftpServer.FileAccessRights owsbf(global::System.Security.Principal.SecurityIdentifier sid, string filePath) => yuszl(xfoyi(sid, filePath));

    public static global::System.Security.AccessControl.FileSystemRights xfoyi(global::System.Security.Principal.SecurityIdentifier sid, string filePath)
    {
        // The SID is checked before the path, so when both are null the error names the SID
        // parameter.
        switch ((sidMissing: sid == null, filePath: filePath))
        {
            case (true, _):
                throw new global::System.ArgumentNullException(global::af.av(11144));
            case (_, null):
                throw new global::System.ArgumentNullException(global::af.av(11148));
            // The path must exist as a file or a directory; anything else is rejected before any
            // native call.
            case (_, _) when !global::System.IO.File.Exists(filePath) && !global::System.IO.Directory.Exists(filePath):
                throw new global::System.ArgumentException(global::af.av(11148));
        }

        global::pmgae.skbhf securityInformation = global::pmgae.skbhf.asgla | global::pmgae.skbhf.cxtvc | global::pmgae.skbhf.vcxwy;
        // A nonzero return code becomes a Win32Exception; the descriptor this call allocates is
        // freed with LocalFree in the finally block.
        global::przdo.lhczs.ThrowOnError(global::pmgae.hlclc.GetNamedSecurityInfo(filePath, global::pmgae.ecfld.rnfnh, securityInformation, out _, out _, out _, out _, out global::System.IntPtr securityDescriptor));
        // The SID goes to unmanaged memory because AuthzInitializeContextFromSid takes it as a
        // pointer.
        byte[] sidBytes = new byte[sid.BinaryLength];
        sid.GetBinaryForm(sidBytes, 0);

        global::pmgae.ocgss identifier = default;
        global::System.IntPtr none = global::System.IntPtr.Zero;
        // Four bytes hold the single 32-bit granted-access value that is read back after the
        // check.
        global::System.IntPtr grantedAccess = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
        global::System.IntPtr sidBuffer = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(sidBytes.Length);
        global::System.IntPtr clientContext = global::System.IntPtr.Zero;
        global::System.Runtime.InteropServices.Marshal.Copy(sidBytes, 0, sidBuffer, sidBytes.Length);

        var request = new global::pmgae.gwftl { oeerf = 33554432, clsbn = null, dkalr = null, qchpy = 0, afryp = none };
        global::pmgae.gofhb reply = default;
        reply.kvuvd = grantedAccess;
        // The reply describes one result entry; kvuvd points at the grantedAccess buffer and dmuwb
        // at a 1020-byte buffer, and both are freed in finally.
        reply.fnutr = 1;
        reply.inpek = none;
        reply.dmuwb = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(1020);

        try
        {
            // Builds the context for this SID alone against the shared resource manager; the check
            // below needs it.
            if (!global::pmgae.iedmp.AuthzInitializeContextFromSid(0, sidBuffer, resourceManager, none, identifier, none, out clientContext))
                throw global::przdo.lhczs.mpwlf();

            if (!global::pmgae.iedmp.AuthzAccessCheck(0, clientContext, ref request, none, securityDescriptor, null, 0, ref reply, out _))
                throw global::przdo.lhczs.mpwlf();

            // Reads the granted mask that AuthzAccessCheck wrote into the four-byte buffer.
            return (global::System.Security.AccessControl.FileSystemRights)global::System.Runtime.InteropServices.Marshal.ReadInt32(reply.kvuvd);
        }
        finally
        {
            global::System.Runtime.InteropServices.Marshal.FreeHGlobal(grantedAccess);
            global::System.Runtime.InteropServices.Marshal.FreeHGlobal(sidBuffer);
            global::System.Runtime.InteropServices.Marshal.FreeHGlobal(reply.dmuwb);
            // The context stays zero if its creation failed, so it is freed only when one exists.
            if (clientContext != global::System.IntPtr.Zero)
                global::przdo.lhczs.AuthzFreeContext(clientContext);
            global::pmgae.fqkwl.LocalFree(securityDescriptor);
        }
    }

    [global::System.Runtime.InteropServices.DllImport("authz.dll", SetLastError = true)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Bool)]
    private static extern bool AuthzFreeContext(global::System.IntPtr hAuthzClientContext);

    private static void ThrowOnError(int errorCode)
    {
        if (errorCode != 0) global::przdo.lhczs.mpwlf(errorCode);
    }

    /// <summary>
    /// Always throws and never returns; the exception return type lets callers write throw mpwlf().
    /// With no code it reads Marshal.GetLastWin32Error, so it must run right after the failing
    /// native call.
    /// </summary>
    internal static global::System.Exception mpwlf(int? errorCode = default)
    {
        errorCode ??= global::System.Runtime.InteropServices.Marshal.GetLastWin32Error();
        throw new global::System.ComponentModel.Win32Exception(errorCode.Value);
    }

    /// <summary>
    /// Reports right only when it was requested and the granted mask lacks at least one bit of
    /// systemRights.
    /// </summary>
    private static global::Rebex.SftpServer.FileAccessRights MissingRight(global::Rebex.SftpServer.FileAccessRights right, global::System.Security.AccessControl.FileSystemRights systemRights, ref global::przdo.lhczs.RightsCheck check) => (check.Requested.HasFlag(right), check.Granted.HasFlag(systemRights)) is (true, false) ? right : 0;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct RightsCheck
    {
        public global::Rebex.SftpServer.FileAccessRights Requested;
        public global::System.Security.AccessControl.FileSystemRights Granted;
    }
}
