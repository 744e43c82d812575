// Written from its callers (Rebex/Net/SshPrivateKey.cs, Rebex/Security/Cryptography/PublicKey.cs): the error for an algorithm name that a key cannot sign or verify with.
using System;
using Rebex;

namespace ubalp
{
	internal static class vbvzl
	{
		/// <summary>
		/// An ArgumentException for the parameter named, whose message names the value refused.
		/// </summary>
		internal static ArgumentException CreateArgumentException(string message, object value, string paramName)
		{
			return new ArgumentException(StringUtil.Format("{0}: '{1}'.", message, value), paramName);
		}
	}
}
