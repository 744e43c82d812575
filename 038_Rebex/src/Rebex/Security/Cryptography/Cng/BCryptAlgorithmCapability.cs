/*
 * Bit flags that combine by OR; for example DigitalSignature | DeriveKey is 5.
 */
using System;

namespace Rebex.Security.Cryptography.Cng
{
	[Flags]
	internal enum BCryptAlgorithmCapability
	{
		None = 0,
		DigitalSignature = 1,
		EncryptDecrypt = 2,
		DeriveKey = 4,
	}
}
