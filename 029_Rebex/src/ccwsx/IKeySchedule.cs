/*
 * Derives a chain of ydxlt secrets. The stage methods each take an earlier secret plus an
 * ITranscriptHash, and per-secret helpers turn one secret into a key, an IV, a finished key, a
 * resumption secret or the next traffic secret.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.Net.Tls13;

namespace ccwsx
{
	internal interface IKeySchedule : IDisposable
	{
		/// <summary>
		/// randomGenerator defaults to null, so callers may omit it.
		/// </summary>
		ydxlt CreateEarlySecret(KeyDerivationKind type, szhnv seqOut, ITranscriptHash keyScheduler, agngs randomGenerator = null);
		ydxlt DeriveHandshakeSecret(ydxlt rootKey, ITranscriptHash keyScheduler);
		ydxlt DeriveMasterSecret(ydxlt hsMessagesHash, ITranscriptHash keyScheduler);
		ydxlt DeriveClientTrafficSecret(ydxlt tsMessagesHash, ITranscriptHash keyScheduler, lntdj<twytj> masterKey, ytnok? keyType, StandardCipherSuite cipherSuite);
		ydxlt DeriveServerTrafficSecret(ydxlt csHash, ITranscriptHash keyScheduler, lntdj<twytj> masterKey, ytnok? keyType, StandardCipherSuite cipherSuite);
		ydxlt Extract(ydxlt secret, ydxlt prk);
		ydxlt DeriveKey(ydxlt trafficSecret);
		ydxlt DeriveIv(ydxlt trafficSecret);
		ydxlt DeriveNextTrafficSecret(ydxlt trafficSecret);
		ydxlt DeriveHandshakeFinishedKey(ydxlt hsSecret);
		ydxlt DeriveResumptionSecret(ydxlt tsSecret);
	}
}
