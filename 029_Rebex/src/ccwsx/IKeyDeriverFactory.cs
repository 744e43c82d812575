/*
 * Builds key derivers from a derivation kind and either a secret type or a master key; IsSupported
 * checks a secret type.
 */
using System;
using Rebex.Security.Cryptography;

namespace ccwsx
{
	internal interface IKeyDeriverFactory : IDisposable
	{
		IKeyDeriver CreateDeriver(KeyDerivationKind type, ytnok secretType, lntdj<AsymmetricKeyAlgorithm> asymmetricKeyAlgorithm);
		IKeyDeriver CreateMasterKeyDeriver(KeyDerivationKind type, twytj masterKey);
		bool IsSupported(ytnok secretType);
	}
}
