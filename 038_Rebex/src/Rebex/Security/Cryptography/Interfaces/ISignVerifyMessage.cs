/*
 * Signs or verifies a whole message under a named hash algorithm, and lists RSA signature
 * paddings, where None is minus one and so differs from the default zero.
 */
using System.Security.Cryptography;
using Rebex.Net;

namespace Rebex.Security.Cryptography.Interfaces
{
	internal interface ISignVerifyMessage
	{
		byte[] SignMessage(byte[] message, HashingAlgorithmId hashAlgorithm);

		bool VerifyMessage(byte[] message, HashingAlgorithmId hashAlgorithm, byte[] signature);
	}

	internal enum SignVerifyPaddingScheme
	{
		None = -1,
		Pkcs1 = 1, // RSASSA-PKCS1-v1_5
		Pss = 2, // RSASSA-PSS
	}
}
