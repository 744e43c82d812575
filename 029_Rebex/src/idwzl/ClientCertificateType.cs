/*
 * Byte codes for client certificate types: RSA signing is 1, DSS signing is 2 and RSA fixed
 * Diffie-Hellman is 3.
 */
using Rebex;
using Rebex.Security.Certificates;

namespace idwzl
{
	internal enum ClientCertificateType : byte
	{

		RsaSign = 1,

		DssSign = 2,

		RsaFixedDh = 3,
	}
}
