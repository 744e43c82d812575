/*
 * Declares internal contracts for turning keys into and back from PrivateKeyInfo, for key
 * callbacks, and a three-state support flag.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace axhbh
{
	internal interface IPrivateKeyConverter
	{
		PrivateKeyInfo GetPrivateKeyInfo(euicc key, string password);
		ncasc CreateKey(PrivateKeyInfo keyInfo);
	}

	internal interface IKeyCallback
	{
		void Invoke(euicc key);
	}

	internal enum CallbackSupport
	{
		/// <summary>
		/// As the first member, this is the enum's zero value, so it is the default for any unset
		/// field.
		/// </summary>
		Unknown,
		Supported,
		NotSupported
	}
}
