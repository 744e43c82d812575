/*
 * Looks up a twytj key by derivation kind and secret type, and tests data against those inputs.
 */
using System;
using Rebex.Security.Cryptography;

namespace ccwsx
{
	internal interface IMasterKeyStore : IDisposable
	{
		twytj GetKey(KeyDerivationKind kind, ytnok secretType);
		bool Matches(KeyDerivationKind kind, ytnok secretType, pspdw<byte> data);
	}
}
