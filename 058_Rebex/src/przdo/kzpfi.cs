using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using pmgae;

namespace przdo;

/// <summary>
/// Implements support for Windows user profiles.
/// </summary>
public static partial class kzpfi
{
	/// <summary>
	/// Retrieves the user profile directory path (user domain directory).
	/// </summary>
	/// <param name="userToken">The user token. Required by this method.</param>
	/// <returns>The user profile path.</returns>
	public static string? cwnvc(SafeAccessTokenHandle? userToken)
	{
		// With no token, the profile of the account running the server is returned.
		if (userToken == null)
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
		}

		uint result = tgzjn.crgct(qljva.jtbvx, owrvs.mkwag, userToken, out string? path);
		// Zero is success, and the path comes from the out parameter.
		if (result == 0u)
		{
			return path;
		}

		// HRESULT for "file not found": the profile does not exist.
		if (result == 0x80070002u)
		{
			return null;
		}

		// Any other result becomes an exception built from the HRESULT, with a fallback if none is
		// produced.
		throw Marshal.GetExceptionForHR(unchecked((int)result))
			?? new InvalidOperationException(global::af.av(8154));
	}
}
