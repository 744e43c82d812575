/*
 * Computes a TLS 1.3 PSK binder entry. The transcript bytes are hashed with the requested
 * algorithm, and that hash is passed with the base key to the shared Finished/binder calculation,
 * whose HMAC result becomes the entry. Dispose only sets a flag, and later calls to
 * CreatePskBinderEntry then throw.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	internal class PskBinderEntryService : IPskBinderEntryService
	{
		private readonly IHashServiceProvider _hashServiceProvider;
		private bool _disposed;


		public PskBinderEntryService(IHashServiceProvider hashServiceProvider)
		{
			if(hashServiceProvider == null) throw new ArgumentNullException("hashServiceProvider");

			_hashServiceProvider = hashServiceProvider;
			_disposed = false;
		}

		#region IPskBinderEntryService implementation
		public PskBinderEntry CreatePskBinderEntry(PseudoRandomComputation.Secret baseKey, ArrayView<byte> transcriptRawData, HashingAlgorithmId hashingAlgorithmId)
		{
			throwIfDisposed();
			
			if (!baseKey.IsValid) throw new System.ArgumentException("baseKey");
			if (transcriptRawData.IsEmpty) throw new System.ArgumentException("transcriptRawData");

			// A hash service is created for each call and disposed once the binder is computed, so
			// no hash state carries over between entries.
			using (IHashService hashService = _hashServiceProvider.CreateHashService(hashingAlgorithmId))
			{
				hashService.HashData(transcriptRawData);
				PseudoRandomComputation.MessagesHash hash = hashService.CurrentHash;

				return new PskBinderEntry(Utils.CommonFinishedPskBinderEntryCalculations.CalculateVerifyData(_hashServiceProvider, baseKey, hash, 
				                                                                         hashingAlgorithmId));
			}
		}

		#endregion

		#region IDisposable implementation
		public void Dispose()
		{
			_disposed = true;
		}

		#endregion

		void throwIfDisposed()
		{
			if (_disposed) Tls13Tools.ThrowDisposedException(GetType());
		}
	}
}
