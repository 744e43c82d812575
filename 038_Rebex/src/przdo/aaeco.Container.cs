// Written from its callers (aaeco.mqjbh, pnvzl.ysjxk): a key held by a CryptoAPI provider context.
using System;
using Rebex.Security.Certificates;

namespace przdo
{
	internal partial class aaeco
	{
		/// <summary>
		/// Takes a provider context that holds the key (keySpec 1 for exchange, 2 for signature); with
		/// ownsHandles the context is released on dispose.
		/// </summary>
		internal aaeco(nint provider, Func<System.Security.Cryptography.CspParameters> cspParameters, KeyAlgorithm algorithm, int bitLength, int keySpec, bool ownsHandles)
			: base(cspParameters)
		{
			providerHandle = provider;
			keyKind = KeyKind.ContainerKey;
			keyAlgorithm = algorithm;
			this.keySpec = keySpec;
			this.ownsHandles = ownsHandles;
			// The RSA providers are mapped to the one that can also hash with SHA-2 when acquired.
			supportsSha2 = algorithm == KeyAlgorithm.RSA;
			tdogy = jhege.mbkoj(algorithm);
			plgvy = tdogy.ToString() + bitLength.ToString();
			KeySize = bitLength;
		}
	}
}
