namespace krqyc;

using System;
using System.ComponentModel;
using System.Security.Principal;

/// <summary>
/// Helper class providing additional methods for SecurityIdentifier.
/// </summary>
public static class SecurityIdentifierHelper
{
	/// <summary>
	/// Name of the 'log on as a service' account right.
	/// </summary>
	public const string SeServiceLogonRight = "SeServiceLogonRight"; 

	/// <summary>
	/// Status code returned by LSA functions on success.
	/// </summary>
	private const uint STATUS_SUCCESS = 0;

	/// <summary>
	/// Adds the given 'account right' to a security principal.
	/// </summary>
	/// <param name="sid"></param>
	/// <param name="rights"></param>
	/// <exception cref="Win32Exception"></exception>
	public static void addRight(this SecurityIdentifier sid, params string[] rights)
	{
		IntPtr policy = openPolicy();

		try
		{
			var rightArray = Array.ConvertAll(rights, x => new winapi.LSA_UNICODE_STRING(x));
			// The right count passed to LSA must equal the array length; an empty rights array
			// still makes the call with a count of zero.
			winapi.Advapi32.LsaAddAccountRights(policy, sid.getBytes(), rightArray, (uint)rights.Length).nthrow();
		}
		finally
		{
			// Close the policy handle
			winapi.Advapi32.LsaClose(policy).nthrow();
		}
	}

	/// <summary>
	/// Error handling boilerplate.
	/// </summary>
	/// <param name="errorCode"></param>
	/// <exception cref="Win32Exception"></exception>
	private static void nthrow(this uint errorCode)
	{
		// Only zero counts as success; any other NTSTATUS is mapped to a Win32 error code so
		// Win32Exception gives a readable message.
		if (errorCode != STATUS_SUCCESS)
		{
			var winErrorCode = winapi.Advapi32.LsaNtStatusToWinError(errorCode);
			throw new Win32Exception((int)winErrorCode);
		}
	}

	/// <summary>
	/// Gets the binary form of sid as a byte array.
	/// </summary>
	/// <param name="sid"></param>
	/// <returns></returns>
	private static byte[] getBytes(this SecurityIdentifier sid)
	{
		// The buffer is sized from BinaryLength, because GetBinaryForm writes exactly that many
		// bytes at the given offset.
		var sidBytes = new byte[sid.BinaryLength];
		sid.GetBinaryForm(sidBytes, 0);
		return sidBytes;
	}

	/// <summary>
	/// Opens a handle to an LSA policy.
	/// </summary>
	/// <returns></returns>
	private static IntPtr openPolicy()
	{
		var policy = IntPtr.Zero;
		winapi.LSA_OBJECT_ATTRIBUTES objectAttributes = new winapi.LSA_OBJECT_ATTRIBUTES();

		// The access mask is passed to LsaOpenPolicy as given; the resulting handle must be
		// released with LsaClose by the caller.
		int rights = 8191;
		// A null system name opens the policy of the local machine.
		winapi.Advapi32.LsaOpenPolicy(IntPtr.Zero, ref objectAttributes, rights, out policy).nthrow();
		return policy;
	}
}
