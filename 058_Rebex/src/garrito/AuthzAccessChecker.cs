/*
 * Works out which file system rights a SID holds on a file or directory through the Windows AuthZ
 * API, and wraps the LSA helpers for the service logon right. The static constructor creates one
 * resource manager, and every check shares it. GetEffectiveFileSystemRights reads the object's
 * security descriptor, builds an AuthZ client context for the SID and asks for the maximum allowed
 * access. The other public methods convert that mask to Rebex FileAccessRights or compare it with
 * a required set. Win32 failures surface as Win32Exception.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer.Service;

namespace garrito
{
    /// <summary>
    /// Class for checking permissions of a specific user or group on a file object. The class is based on the AuthZ API which means it works
    /// for both, local and domain accounts.
    /// </summary>
    public static class AuthzAccessChecker
    {
        #region Win32
        private const string AuthzDll = "authz.dll";

        /// <summary>
        /// Requesting this mask makes AuthzAccessCheck report every right the descriptor grants
        /// instead of testing a fixed set.
        /// </summary>
        private const int MaximumAllowed = 0x02000000;

        /// <summary>
        /// Returns the Win32 error code directly instead of setting the last error, so its result
        /// goes through CheckWin32Result.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "GetNamedSecurityInfo", CharSet = CharSet.Auto)]
        private static extern int GetNamedSecurityInfo(string pObjectName, ObjectType objectType, SecurityInformation securityInfo, out nint pSidOwner, out nint pSidGroup, out nint pDacl, out nint pSacl, out nint pSecurityDescriptor);

        [DllImport(AuthzDll, EntryPoint = "AuthzInitializeContextFromSid", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern bool AuthzInitializeContextFromSid(int flags, nint userSid, nint authzResourceManager, nint pExpirationTime, LUID identifier, nint dynamicGroupArgs, out nint pAuthzClientContext);

        [DllImport(AuthzDll, EntryPoint = "AuthzFreeContext", SetLastError = true)]
        private static extern bool AuthzFreeContext(nint hAuthzClientContext);

        [DllImport(AuthzDll, EntryPoint = "AuthzFreeResourceManager", SetLastError = true)]
        private static extern bool AuthzFreeResourceManager(nint hAuthzResourceManager);

        [DllImport(AuthzDll, EntryPoint = "AuthzInitializeResourceManager", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern bool AuthzInitializeResourceManager(int flags, nint pfnAccessCheck, nint pfnComputeDynamicGroups, nint pfnFreeDynamicGroups, string name, out nint resourceManager);

        [DllImport(AuthzDll, EntryPoint = "AuthzAccessCheck", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool AuthzAccessCheck(int flags, nint hAuthzClientContext, ref AUTHZ_ACCESS_REQUEST pRequest, nint auditEvent, nint pSecurityDescriptor, byte[] optionalSecurityDescriptorArray, int optionalSecurityDescriptorCount, ref AUTHZ_ACCESS_REPLY pReply, out nint phAccessCheckResults);

        [DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
        private static extern nint LocalFree(nint hMem);

        /// <summary>
        /// Left zeroed and passed by value as the identifier argument of
        /// AuthzInitializeContextFromSid.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Auto)]
        struct LUID
        {
            public uint LowPart;
            public int HighPart;
        }

        /// <summary>
        /// Requests here carry no object type list, so the check yields a single result for the
        /// object as a whole.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct AUTHZ_ACCESS_REQUEST
        {
            public int DesiredAccess;
            public byte[] PrincipalSelfSid;
            public OBJECT_TYPE_LIST[] ObjectTypeList;
            public int ObjectTypeListLength;
            public nint OptionalArguments;
        }

        /// <summary>
        /// GrantedAccessMask and Error point to caller-allocated unmanaged buffers that
        /// AuthzAccessCheck fills, one entry per result.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct AUTHZ_ACCESS_REPLY
        {
            public int ResultListLength;
            public nint GrantedAccessMask;
            public nint SaclEvaluationResults;
            public nint Error;
        }

        /// <summary>
        /// Bundles the required and effective rights so GetMissingRight can compare them for each
        /// right category.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        struct RightsCheck
        {
            public Rebex.SftpServer.FileAccessRights Required;
            public FileSystemRights Effective;
        }
        #endregion

        #region Boilerplate
        /// <summary>
        /// True only when the SID's LSA rights list holds an exact, case-sensitive match for
        /// SeServiceLogonRight; an account with no rights assigned yields false.
        /// </summary>
        public static bool HasServiceLogonRight(SecurityIdentifier sid)
            => LsaAccountRights.GetAccountRights(sid).Contains(LsaAccountRights.ServiceLogonRight);


        /// <summary>
        /// Each test needs every bit of its FileSystemRights value, so Delete maps only when both
        /// Delete and DeleteSubdirectoriesAndFiles are present, and FullControl adds All. Example:
        /// Modify alone yields Read and Write but not Delete, because it lacks the
        /// DeleteSubdirectoriesAndFiles bit.
        /// </summary>
        public static Rebex.SftpServer.FileAccessRights ToFileAccessRights(FileSystemRights rights)
        {
            var accessRights = default(Rebex.SftpServer.FileAccessRights);
            if (rights.HasFlag(FileSystemRights.Read)) accessRights |= Rebex.SftpServer.FileAccessRights.Read;
            if (rights.HasFlag(FileSystemRights.Write)) accessRights |= Rebex.SftpServer.FileAccessRights.Write;
            if (rights.HasFlag(FileSystemRights.Delete | FileSystemRights.DeleteSubdirectoriesAndFiles)) accessRights |= Rebex.SftpServer.FileAccessRights.Delete;
            if (rights.HasFlag(FileSystemRights.FullControl)) accessRights |= Rebex.SftpServer.FileAccessRights.All;

            return accessRights;
        }
        #endregion

        /// <summary>
        /// Gets those of the required rights that the specified account lacks on the file or folder.
        /// </summary>
        /// <param name="path">File or folder to check access on</param>
        /// <param name="sid">SID of the user/group to check permissions for</param>
        /// <param name="requiredRights">Access rights the account should have</param>
        /// <returns></returns>
        public static Rebex.SftpServer.FileAccessRights GetMissingRights(string path, SecurityIdentifier sid, Rebex.SftpServer.FileAccessRights requiredRights)
        {
            var rights = new RightsCheck { Required = requiredRights };
            var missingRights = default(Rebex.SftpServer.FileAccessRights);
            // The effective mask is computed once, and all three category checks below read it.
            rights.Effective = GetEffectiveFileSystemRights(sid, path);

            // ListDirectory shares ReadData's bit, which Read already contains, so this check
            // needs exactly the Read bits.
            missingRights |= GetMissingRight(Rebex.SftpServer.FileAccessRights.Read, FileSystemRights.Read | FileSystemRights.ListDirectory, ref rights);
            // AppendData and CreateFiles share bits already in Write, so this check needs exactly
            // the Write bits.
            missingRights |= GetMissingRight(Rebex.SftpServer.FileAccessRights.Write, FileSystemRights.Write | FileSystemRights.AppendData | FileSystemRights.CreateFiles, ref rights);
            // Delete is reported missing unless both Delete and DeleteSubdirectoriesAndFiles are
            // granted.
            missingRights |= GetMissingRight(Rebex.SftpServer.FileAccessRights.Delete, FileSystemRights.Delete | FileSystemRights.DeleteSubdirectoriesAndFiles, ref rights);

            return missingRights;
        }

        /// <summary>
        /// Null means the service has no registered user to check, which is distinct from an empty
        /// set of missing rights.
        /// </summary>
        public static Rebex.SftpServer.FileAccessRights? GetMissingServiceRights(ServiceDefinition service, string path, Rebex.SftpServer.FileAccessRights requiredRights)
        {
            var sid = service.GetRegisteredUser();
            if (sid == null) return null;

            return GetMissingRights(path, sid, requiredRights);
        }

        /// <summary>
        /// Adds SeServiceLogonRight to the account through the LSA policy; failures surface as
        /// Win32Exception.
        /// </summary>
        public static void GrantServiceLogonRight(SecurityIdentifier sid)
            => LsaAccountRights.AddAccountRights(sid, LsaAccountRights.ServiceLogonRight);

        public static Rebex.SftpServer.FileAccessRights GetEffectiveAccessRights(SecurityIdentifier sid, string path)
        {
            // get the FileSystemRights
            var fileSystemRights = AuthzAccessChecker.GetEffectiveFileSystemRights(sid, path);

            // convert the FileSystemRights to FileAccessRights
            return AuthzAccessChecker.ToFileAccessRights(fileSystemRights);
        }

        /// <summary>
        /// Gets effective permissions for <paramref name="sid"/> user (supports local accounts as well as domain accounts).
        /// </summary>
        /// <param name="sid">User account SID to calculate file system rights for.</param>
        /// <param name="path">File or directory to check permissions on (e.g. exists within the share folder).</param>
        /// <returns></returns>
        public static FileSystemRights GetEffectiveFileSystemRights(SecurityIdentifier sid, string path)
        {
            if (sid is null)
                throw new ArgumentNullException(nameof(sid));

            if (path is null)
                throw new ArgumentNullException(nameof(path));

            // The path must name an existing file or directory before its descriptor is read.
            if (!File.Exists(path) && !Directory.Exists(path))
                throw new ArgumentException(nameof(path));

            // Get the file's security descriptor.
            var securityInformation = SecurityInformation.Owner
                              | SecurityInformation.Group
                              | SecurityInformation.Dacl;

            // Only owner, group and DACL are requested. The returned descriptor is released with
            // LocalFree in the finally block below.
            CheckWin32Result(GetNamedSecurityInfo(path, ObjectType.File, securityInformation, out _, out _, out _, out _, out var securityDescriptor));

            // AuthZ takes the SID as a pointer, so its binary form is copied into unmanaged
            // memory.
            var sidBytes = new byte[sid.BinaryLength];
            sid.GetBinaryForm(sidBytes, 0);

            // uninitialized parameters
            var luid = new LUID();
            // Passed wherever a native argument is an empty pointer.
            const nint zero = 0;

            // initialized parameters
            var grantedAccessMask = Marshal.AllocHGlobal(4);
            var sidBuffer = Marshal.AllocHGlobal(sidBytes.Length);
            nint clientContext = zero;
            Marshal.Copy(sidBytes, 0, sidBuffer, sidBytes.Length);

            // Sets no object type list and no principal-self SID, so the check covers the object
            // as a whole.
            var request = new AUTHZ_ACCESS_REQUEST
            {
                DesiredAccess = MaximumAllowed,
                PrincipalSelfSid = null,
                ObjectTypeList = null,
                ObjectTypeListLength = 0,
                OptionalArguments = zero
            };

            // ResultListLength of 1 matches the single 32-bit mask buffer allocated for
            // GrantedAccessMask.
            var reply = new AUTHZ_ACCESS_REPLY
            {
                ResultListLength = 1,
                SaclEvaluationResults = zero,
                GrantedAccessMask = grantedAccessMask
            };

            // Receives the per-result error code that AuthzAccessCheck writes; it is freed with
            // the other allocations in finally.
            reply.Error = Marshal.AllocHGlobal(1020);

            try
            {
                // The client context is built from the SID alone against the shared
                // ResourceManager. Win32Error throws by itself, so the outer throw is never
                // reached.
                if (!AuthzInitializeContextFromSid(0, sidBuffer, ResourceManager, zero, luid, zero, out clientContext)) throw Win32Error();
                // Evaluates the descriptor's DACL for this context and writes the granted mask
                // into the reply buffers.
                if (!AuthzAccessCheck(0, clientContext, ref request, zero, securityDescriptor, null, 0, ref reply, out _)) throw Win32Error();

                // Only the first 32-bit entry is read, matching the single result requested.
                var grantedAccess = Marshal.ReadInt32(reply.GrantedAccessMask);
                return (FileSystemRights)grantedAccess;
            }
            finally
            {
                // Runs on success and failure alike. clientContext stays zero until
                // AuthzInitializeContextFromSid succeeds, so only a context that was created gets
                // freed.
                Marshal.FreeHGlobal(grantedAccessMask);
                Marshal.FreeHGlobal(sidBuffer);
                Marshal.FreeHGlobal(reply.Error);
                if (clientContext != zero) AuthzFreeContext(clientContext);
                LocalFree(securityDescriptor);
            }
        }

        /// <summary>
        /// GetNamedSecurityInfo reports success as 0; any other value is passed on as the error
        /// code, so the last error is not consulted.
        /// </summary>
        static void CheckWin32Result(int result)
        {
            if (result == 0) return;
            Win32Error(result);
        }

        private static Rebex.SftpServer.FileAccessRights GetMissingRight(Rebex.SftpServer.FileAccessRights right, FileSystemRights fileSystemRights, ref RightsCheck rights)
        {
            // HasFlag on a combined value needs all of its bits, so a partial grant still counts
            // the right as missing; a right that is not required is never reported.
            if (rights.Required.HasFlag(right) && !rights.Effective.HasFlag(fileSystemRights))
                return right;

            return default;
        }

        #region Support classes
        /// <summary>
        /// Created once by the static constructor, and every access check in the process shares it.
        /// </summary>
        private readonly static nint ResourceManager;

        /// <summary>
        /// Flag 1 is NoAudit in ResourceManagerFlags. If this fails, the type initializer throws,
        /// and every later use of the class throws TypeInitializationException.
        /// </summary>
        static AuthzAccessChecker()
        {
            if (!AuthzInitializeResourceManager(1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, null, out ResourceManager))
                throw Win32Error();
        }

        /// <summary>
        /// Always throws a Win32Exception; the Exception return type only lets callers write throw
        /// Win32Error() where the compiler expects a throw. Without an argument it reads the last
        /// error, which relies on SetLastError being set on the failing import.
        /// </summary>
        internal static Exception Win32Error(int? error = default)
        {
            if (!error.HasValue)
                error = Marshal.GetLastWin32Error();

            throw new Win32Exception(error.Value);
        }

        /// <summary>
        /// Values match the SECURITY_INFORMATION bits that GetNamedSecurityInfo takes.
        /// </summary>
        [Flags]
        private enum SecurityInformation : uint
        {
            Owner = 0x00000001,
            Group = 0x00000002,
            Dacl = 0x00000004,
            Sacl = 0x00000008,
            UnprotectedSacl = 0x10000000,
            UnprotectedDacl = 0x20000000,
            ProtectedSacl = 0x40000000,
            ProtectedDacl = 0x80000000,
        }

        private enum ResourceManagerFlags
        {
            None = 0,
            NoAudit = 1,
            InitializeUnderImpersonation = 2,
            NoCentralAccessPolicies = 4
        }

        /// <summary>
        /// Never populated here; requests pass a null list with length 0.
        /// </summary>
        struct OBJECT_TYPE_LIST
        {
            ResourceManagerFlags Level;
            int Reserved;
            nint ObjectType;
        }

        /// <summary>
        /// File selects the file-or-directory object kind in GetNamedSecurityInfo.
        /// </summary>
        private enum ObjectType : int
        {
            Unknown = 0,
            File = 1,
        };
        #endregion
    }
}
