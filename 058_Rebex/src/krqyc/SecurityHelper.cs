namespace krqyc;

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer;

/// <summary>
/// Utility methods for dealing with Windows security matters.
/// </summary>
public static class SecurityHelper
{
	/// <summary>
	/// Access mask requesting the maximum access allowed.
	/// </summary>
	private const int MAXIMUM_ALLOWED = 0x02000000;

	/// <summary>
	/// Releases a client context created by AuthzInitializeContextFromSid.
	/// </summary>
	[DllImport("authz.dll", SetLastError = true)]
	private static extern bool AuthzFreeContext(IntPtr hAuthzClientContext);

	/// <summary>
	/// Resource manager handle that is reused by the checks below.
	/// </summary>
	private static readonly IntPtr resourceManager;

	/// <summary>
	/// Initialization of check resource manager, which can safely be reused.
	/// </summary>
	/// <exception cref="Win32Exception"></exception>
	static SecurityHelper()
	{
		// create resource manager used by functions below
		if (!winapi.Authz.AuthzInitializeResourceManager(1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, null, out resourceManager))
			throw neverLastError();
	}

	/// <summary>
	/// Checks whether given SID holds the 'log on as a service' right.
	/// Local system always holds it.
	/// </summary>
	/// <param name="sid"></param>
	/// <returns></returns>
	public static bool checkLogonAsSerivceRight(SecurityIdentifier sid)
	{
		// local system always holds the right
		if (sid == WellKnownSids.localSystem)
			return true;

		// Rights come from the LSA account rights of this SID only.
		var sl = SecurityIdentifierHelper.getAccountRights(sid);
		return sl.Contains(SecurityIdentifierHelper.SeServiceLogonRight);
	}

	/// <summary>
	/// Translates .NET file system rights to file access rights.
	/// </summary>
	/// <param name="fsr"></param>
	/// <returns></returns>
	public static FileAccessRights toFileAccessRights(this FileSystemRights fsr)
	{
		var far = FileAccessRights.None;

		if (fsr.HasFlag(FileSystemRights.Read))
			far |= FileAccessRights.Read;

		if (fsr.HasFlag(FileSystemRights.Write))
			far |= FileAccessRights.Write;

		// HasFlag with a combined value needs both flags set, so holding just one of the delete
		// rights does not map to Delete.
		if (fsr.HasFlag(FileSystemRights.DeleteSubdirectoriesAndFiles | FileSystemRights.Delete))
			far |= FileAccessRights.Delete;

		// FullControl contains all the bits above, so All is added on top of the flags already
		// set.
		if (fsr.HasFlag(FileSystemRights.FullControl))
			far |= FileAccessRights.All;

		return far;
	}

	/// <summary>
	/// Compares given rights with the effective filesystem rights, used to check the configured rights in config pages.
	/// Returns those of the given rights that the account does not effectively have.
	/// </summary>
	/// <param name="path"></param>
	/// <param name="sid"></param>
	/// <param name="far"></param>
	/// <returns></returns>
	public static FileAccessRights toEffectiveRights(string path, SecurityIdentifier sid, FileAccessRights far)
	{
		// get effective rights for the given user
		var fsr = getEffectiveRightsFileSystemRights(sid, path);

		// check match
		FileAccessRights faro = FileAccessRights.None;
		// The result lists the missing rights: requested but not effectively held. None means
		// every requested right is granted.
		faro |= given(far, fsr, FileAccessRights.Read, FileSystemRights.Read);
		faro |= given(far, fsr, FileAccessRights.Write, FileSystemRights.Write);
		// As in toFileAccessRights, Delete counts as held only when both delete flags are granted.
		faro |= given(far, fsr, FileAccessRights.Delete, FileSystemRights.Delete | FileSystemRights.DeleteSubdirectoriesAndFiles);

		return faro;
	}

	/// <summary>
	/// Auxiliary helper for toEffectiveRights: returns the checked right when it is among the given rights but not among the effective rights.
	/// </summary>
	private static FileAccessRights given(FileAccessRights far, FileSystemRights fsr, FileAccessRights rightsToBeChecked, FileSystemRights rightsToBeChecked2)
	{
		// A right that was not requested is never reported as missing.
		if (!far.HasFlag(rightsToBeChecked))
			return FileAccessRights.None;

		// HasFlag needs every bit of the checked value, so partial grants of a composite right
		// count as missing.
		if (fsr.HasFlag(rightsToBeChecked2))
			return FileAccessRights.None;

		return rightsToBeChecked;
	}

	/// <summary>
	/// Checks the given rights against the effective rights of the service account.
	/// Returns null if the service has no security identifier.
	/// </summary>
	/// <param name="serviceDef"></param>
	/// <param name="path"></param>
	/// <param name="far"></param>
	/// <returns></returns>
	public static FileAccessRights? effectiveRights(ServiceDefinition serviceDef, string path, FileAccessRights far)
	{
		// A service with no resolvable SID gives null rather than an empty result, so callers can
		// tell "cannot check" apart from "nothing missing".
		var sid = serviceDef.getSecurityIdentifier();
		if (sid == null)
			return null;

		return toEffectiveRights(path, sid, far);
	}

	/// <summary>
	/// Adds necessary rights to service security identifier.
	/// </summary>
	public static void addRights(SecurityIdentifier sid)
	{
		SecurityIdentifierHelper.addRight(sid, SecurityIdentifierHelper.SeServiceLogonRight);
	}

	/// <summary>
	/// Gets effective rights for given security identifier and path.
	/// The path can be either file or directory.
	/// </summary>
	/// <param name="path"></param>
	/// <param name="sid"></param>
	/// <returns></returns>
	/// <exception cref="Exception"></exception>
	public static FileAccessRights getEffectiveRights(this SecurityIdentifier sid, string path)
	{
		var sec = getEffectiveRightsFileSystemRights(sid, path);
		return sec.toFileAccessRights();
	}

	/// <summary>
	/// Gets effective rights for given security identifier and path.
	/// The path can be either file or directory.
	/// </summary>
	/// <param name="path"></param>
	/// <param name="sid"></param>
	/// <returns></returns>
	public static FileSystemRights getEffectiveRightsFileSystemRights(SecurityIdentifier sid, string path)
	{
		if (sid == null)
			throw new ArgumentNullException(nameof(sid));

		if (path == null)
			throw new ArgumentNullException(nameof(path));

		// Fails early for a path that is neither a file nor a directory, before any native call.
		if (!File.Exists(path) && !Directory.Exists(path))
			throw new ArgumentException(nameof(path));

		// retrieve security descriptor
		var securityInformation = winapi.SECURITY_INFORMATION.OWNER_SECURITY_INFORMATION
			| winapi.SECURITY_INFORMATION.GROUP_SECURITY_INFORMATION
			| winapi.SECURITY_INFORMATION.DACL_SECURITY_INFORMATION;
		// GetNamedSecurityInfo returns an error code rather than setting the last error, so nok
		// passes that code along explicitly.
		nok(winapi.Advapi32.GetNamedSecurityInfo(path, winapi.SE_OBJECT_TYPE.SE_FILE_OBJECT, securityInformation, out _, out _, out _, out _, out var securityDescriptor));

		// convert sid to binary form
		var sidBytes = new byte[sid.BinaryLength];
		sid.GetBinaryForm(sidBytes, 0);

		winapi.LUID identifier = default;

		// copy sid bytes to unmanaged memory
		var grantedAccessMask = Marshal.AllocHGlobal(4);
		var trustee = Marshal.AllocHGlobal(sidBytes.Length);
		var resourceContext = IntPtr.Zero;
		Marshal.Copy(sidBytes, 0, trustee, sidBytes.Length);

		winapi.AUTHZ_ACCESS_REQUEST accessRequest = new()
		{
			DesiredAccess = MAXIMUM_ALLOWED,
			PrincipalSelfSid = null,
			ObjectTypeList = null,
			ObjectTypeListLength = 0,
			OptionalArguments = IntPtr.Zero
		};

		var accessReply = new winapi.AUTHZ_ACCESS_REPLY();
		accessReply.GrantedAccessMask = grantedAccessMask;
		accessReply.ResultListLength = 1;
		accessReply.SaclEvaluationResults = IntPtr.Zero;
		accessReply.Error = Marshal.AllocHGlobal(1020);

		try
		{
			if (!winapi.Authz.AuthzInitializeContextFromSid(0, trustee, resourceManager, IntPtr.Zero, identifier, IntPtr.Zero, out resourceContext))
				throw neverLastError();

			// check for access
			if (!winapi.Authz.AuthzAccessCheck(0, resourceContext, ref accessRequest, IntPtr.Zero, securityDescriptor, null, 0, ref accessReply, out _))
				throw neverLastError();

			// The granted mask uses the same bit layout as FileSystemRights, so the raw value can
			// be cast directly.
			var faNumber = Marshal.ReadInt32(accessReply.GrantedAccessMask);
			return (FileSystemRights)faNumber;
		}
		finally
		{
			// All native buffers and the security descriptor are released on both success and
			// exception paths.
			Marshal.FreeHGlobal(grantedAccessMask);
			Marshal.FreeHGlobal(trustee);
			Marshal.FreeHGlobal(accessReply.Error);
			if (resourceContext != IntPtr.Zero)
				AuthzFreeContext(resourceContext);

			// The descriptor from GetNamedSecurityInfo is allocated by the system and must be
			// freed with LocalFree.
			winapi.Kernel32.LocalFree(securityDescriptor);
		}
	}

	/// <summary>
	/// Handles hard-coded error codes.
	/// </summary>
	/// <param name="error"></param>
	/// <exception cref="Win32Exception"></exception>
	private static void nok(int error)
	{
		// Zero is the success code for the Win32 functions checked here.
		if (error == 0)
			return;

		throw neverLastError(error);
	}

	/// <summary>
	/// Creates an exception from the given error code, or from the last Win32 error if none is given.
	/// </summary>
	/// <exception cref="Win32Exception"></exception>
	internal static Exception neverLastError(int? error = null)
	{
		// GetLastWin32Error is meaningful only right after a P/Invoke declared with SetLastError,
		// so this must be called before any other native call.
		if (error == null)
			error = Marshal.GetLastWin32Error();

		var last = new Win32Exception(error.Value);
		return last;
	}
}
