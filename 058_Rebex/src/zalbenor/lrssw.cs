/*
 * Works out file-system access for a Windows SID by running an Authz access check against the
 * path's security descriptor, and maps the granted `FileSystemRights` onto the SFTP server's
 * `FileAccessRights`. A single Authz resource manager, created in the static constructor, is
 * shared by every check. `yfsts` does the native work. `mlwsz`, `iiuoe` and `scmpu` build on it to
 * report granted or missing rights, the last one for a service's SID. Native failures surface as
 * `Win32Exception` through `micxj`.
 */
using Microsoft.Win32.SafeHandles;
using System;


using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;

namespace zalbenor
{
    public static class lrssw
    {
        /// <summary>
        /// Created once by the static constructor and used by each `AuthzInitializeContextFromSid`
        /// call; it is never freed here.
        /// </summary>
        private static readonly IntPtr resourceManager;

        [DllImport("authz.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool AuthzFreeContext(IntPtr hAuthzClientContext);

        /// <summary>
        /// If initialisation fails, the exception escapes the type initializer, and the runtime
        /// rethrows it as `TypeInitializationException` on every later use of the class.
        /// </summary>
        static lrssw()
        {
            if (!hgblc.edngn.AuthzInitializeResourceManager(1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, null, out resourceManager))
                throw micxj();
        }


        /// <summary>
        /// True for the `yomeh.ennbl` SID, or when the SID's rights list from `kimnz.tjbbm`
        /// contains `SeServiceLogonRight`.
        /// </summary>
        public static bool tuxxl(SecurityIdentifier sid)
        {
            if (sid == yomeh.ennbl)
                return true;
            return kimnz.tjbbm(sid).Contains("SeServiceLogonRight");
        }

        /// <summary>
        /// Each SFTP right is added independently. For example, a mask holding `Read` and `Write`
        /// but not `Delete` yields Read|Write.
        /// </summary>
        public static Rebex.SftpServer.FileAccessRights lvppy(FileSystemRights rights)
        {
            var result = Rebex.SftpServer.FileAccessRights.None;
            if (rights.HasFlag(FileSystemRights.Read)) result |= Rebex.SftpServer.FileAccessRights.Read;
            if (rights.HasFlag(FileSystemRights.Write)) result |= Rebex.SftpServer.FileAccessRights.Write;
            // `HasFlag` with a combined value needs every bit, so both
            // `DeleteSubdirectoriesAndFiles` and `Delete` must be granted.
            if (rights.HasFlag(FileSystemRights.DeleteSubdirectoriesAndFiles | FileSystemRights.Delete)) result |= Rebex.SftpServer.FileAccessRights.Delete;
            // `FullControl` adds `All` on top of whatever was already set.
            if (rights.HasFlag(FileSystemRights.FullControl)) result |= Rebex.SftpServer.FileAccessRights.All;
            return result;
        }


        /// <summary>
        /// Returns the requested rights that are not granted, so `None` means everything asked for
        /// is allowed. For example, requesting Read|Write when only `Read` is granted returns
        /// `Write`. Only Read, Write and Delete are checked.
        /// </summary>
        public static Rebex.SftpServer.FileAccessRights iiuoe(string path, SecurityIdentifier sid, Rebex.SftpServer.FileAccessRights requested)
        {
            var missing = Rebex.SftpServer.FileAccessRights.None;
            var granted = yfsts(sid, path);
            missing |= Missing(Rebex.SftpServer.FileAccessRights.Read, FileSystemRights.Read);
            missing |= Missing(Rebex.SftpServer.FileAccessRights.Write, FileSystemRights.Write);
            missing |= Missing(Rebex.SftpServer.FileAccessRights.Delete, FileSystemRights.DeleteSubdirectoriesAndFiles | FileSystemRights.Delete);
            return missing;

            Rebex.SftpServer.FileAccessRights Missing(Rebex.SftpServer.FileAccessRights right, FileSystemRights needed) => (requested.HasFlag(right) && !granted.HasFlag(needed))
                ? right
                : 0;
        }

        /// <summary>
        /// Returns null when `wctba.jqugh` yields no SID for the service, which callers must tell
        /// apart from `None`.
        /// </summary>
        public static Rebex.SftpServer.FileAccessRights? scmpu(DasMulli.Win32.ServiceUtils.ServiceDefinition service, string path, Rebex.SftpServer.FileAccessRights requested)
        {
            var sid = wctba.jqugh(service);
            if (sid == null) return null;

            return iiuoe(path, sid, requested);
        }

        public static void owylm(SecurityIdentifier sid)
        {
            kimnz.gaiwn(sid, "SeServiceLogonRight");
        }

        public static Rebex.SftpServer.FileAccessRights mlwsz(SecurityIdentifier sid, string path)
        {
            var rights = yfsts(sid, path);
            return lvppy(rights);
        }

        /// <summary>
        /// Throws for a null SID, a null path, or a path that is neither an existing file nor an
        /// existing directory.
        /// </summary>
        public static FileSystemRights yfsts(SecurityIdentifier sid, string path)
        {
            if (sid == null) throw new ArgumentNullException(nameof(sid));
            if (path == null) throw new ArgumentNullException(nameof(path));
            if (!File.Exists(path) && !Directory.Exists(path)) throw new ArgumentException(nameof(path));

            var securityInformation = hgblc.pzanq.mwiha | hgblc.pzanq.gqyag | hgblc.pzanq.bjyuk;

            // A non-zero return code from `GetNamedSecurityInfo` is thrown before any unmanaged
            // buffers are allocated.
            ThrowOnError(hgblc.anubn.GetNamedSecurityInfo(path, hgblc.aoepj.lxsjg, securityInformation, out nint owner, out nint group, out nint dacl, out nint sacl, out nint securityDescriptor));


            // Authz takes the SID as a native pointer, so its binary form is copied into unmanaged
            // memory.
            var sidBytes = new byte[sid.BinaryLength];
            sid.GetBinaryForm(sidBytes, 0);

            var identifier = default(hgblc.qzvyw);

            nint none = IntPtr.Zero, grantedAccessMask = Marshal.AllocHGlobal(4),
                sidPointer = Marshal.AllocHGlobal(sidBytes.Length),
                clientContext = IntPtr.Zero;
            Marshal.Copy(sidBytes, 0, sidPointer, sidBytes.Length);

            var request = new hgblc.oxkyc
            {
                jghjj = 0x02000000,
                qjxpc = null,
                kkjeo = null,
                klncc = 0,
                dxqkt = none
            };
            var reply = new hgblc.rcosa
            {
                xdpnn = grantedAccessMask,
                jmfak = 1,
                hruid = none,
                rggbq = Marshal.AllocHGlobal(1020)
            };
            try
            {
                // Builds a client context for the SID, then checks it against the descriptor read
                // above; a false return from either call is turned into a `Win32Exception`.
                if (!hgblc.edngn.AuthzInitializeContextFromSid(0, sidPointer, resourceManager, none, identifier, none, out clientContext))
                    throw micxj();

                if (!hgblc.edngn.AuthzAccessCheck(0, clientContext, ref request, none, securityDescriptor, null, 0, ref reply, out sacl))
                    throw micxj();

                // The granted access mask is written into the 4-byte buffer that `reply.xdpnn`
                // points to.
                return (FileSystemRights)Marshal.ReadInt32(reply.xdpnn);
            }
            finally
            {
                // All unmanaged buffers and the security descriptor are released whether the check
                // succeeded or threw. The context is freed only when one was created.
                Marshal.FreeHGlobal(grantedAccessMask);
                Marshal.FreeHGlobal(sidPointer);
                Marshal.FreeHGlobal(reply.rggbq);
                if (clientContext != IntPtr.Zero) AuthzFreeContext(clientContext);
                hgblc.vaamb.LocalFree(securityDescriptor);
            }
        }


        private static void ThrowOnError(int errorCode)
        {
            // Zero is success; any other code becomes a `Win32Exception` with that code.
            if (errorCode == 0) return;

            micxj(errorCode);
        }

        /// <summary>
        /// Always throws a `Win32Exception`, built from the given code or, when none is given, from
        /// the thread's last Win32 error, so a caller's `throw micxj()` never completes.
        /// </summary>
        internal static Exception micxj(int? errorCode = null)
        {
            if (errorCode == null) errorCode = Marshal.GetLastWin32Error();
            throw new Win32Exception(errorCode.Value);
        }
    }
}
