/*
 * Computes TLS 1.3 Finished-style verify data, used here for PSK binders. A key is expanded from
 * the base key with the finished label and an empty context to the hash length. The method then
 * returns the HMAC of the transcript hash under that key.
 */
using Rebex.Net.Tls13.CryptoServices.Extensions;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices.Utils
{
	internal static class CommonFinishedPskBinderEntryCalculations
	{
		public static ArrayView<byte> CalculateVerifyData(IHashServiceProvider hashServiceProvider, Secret baseKey,
		                                                  MessagesHash transcriptHash,
		                                                  HashingAlgorithmId hashingAlgorithmId)
		{
			Secret psk_binder_key = KeyDerivationFunctions.ExpandLabel(baseKey,
			                                                           HandshakeProtocol.HandshakeConstants.FinishedLabel,
			                                                           new Context(Tls13CommonConstants.EMPTY_ARRAY),
			                                                           hashingAlgorithmId.GetHashSizeInBytes(), hashingAlgorithmId);

			ArrayView<byte> verifyData;
			using (HashingAlgorithm hashingAlgorithm = 
					hashServiceProvider.CreateHashingAlgorithm(hashingAlgorithmId))
			{
				// HMAC mode makes ComputeHash a keyed MAC under the binder key; its output length
				// equals the hash size, for example 48 bytes for SHA-384.
				hashingAlgorithm.KeyMode = HashingAlgorithmKeyMode.HMAC;
				hashingAlgorithm.SetKey(psk_binder_key.Value.AsArray());
				verifyData = hashingAlgorithm.ComputeHash(transcriptHash.Hash.AsArray());
			}

			return verifyData;
		}

	}
}
