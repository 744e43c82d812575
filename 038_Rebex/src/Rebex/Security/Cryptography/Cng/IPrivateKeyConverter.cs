/*
 * Converts private keys both ways between a CNG byte blob and a PrivateKeyInfo object.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.Cng
{
	internal interface IPrivateKeyConverter
	{
		PrivateKeyInfo ConvertFromCngBlobToPrivateKeyInfo(byte[] keyBlob);

		byte[] ConvertFromPrivateKeyInfoToCngBlob(PrivateKeyInfo privateKeyInfo);
	}
}
