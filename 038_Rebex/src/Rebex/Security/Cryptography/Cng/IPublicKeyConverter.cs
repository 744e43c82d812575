/*
 * Converts public keys both ways between a CNG byte blob and a PublicKeyInfo object.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.Cng
{
	internal interface IPublicKeyConverter
	{
		PublicKeyInfo ConvertFromCngBlobToPublicKeyInfo(byte[] keyBlob);

		byte[] ConvertFromPublicKeyInfoToCngBlob(PublicKeyInfo publicKeyInfo);
	}
}
