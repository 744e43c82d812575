/*
 * Key store scope values: unspecified (zero, the enum default), user or machine.
 */
namespace Rebex.Security.Cryptography.Asymmetric
{
	internal enum CngStoreType
	{
		Unspecified = 0,
		User = 1,
		Machine = 2,
	}
}
