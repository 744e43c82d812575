/*
 * Maps bevwv keys to PrivateKeyInfo and PrivateKeyInfo to ookfg, each per algorithm string.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace tjfzh
{
	internal interface IPrivateKeyConverter
	{
		PrivateKeyInfo ToPrivateKeyInfo(bevwv key, string algorithm);

		ookfg FromPrivateKeyInfo(PrivateKeyInfo privateKey, string algorithm);
	}
}
