/*
 * Maps five cipher suites to hash algorithms and creates a new BufferedHashService, with its own
 * kudfu, for each request. Aes256GcmSha384 maps to SHA384 and the other four map to SHA256.
 * serviceFactories drives CreateHashService and IsSupported, while hashAlgorithms answers
 * GetHashAlgorithmId, so both tables must list the same suites. After Dispose, every public method
 * throws through ThrowIfDisposed.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using mpufw;
using przdo;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace przdo
{
	internal class HashServiceProvider : ukomi, IDisposable
	{
		public HashServiceProvider()
		{
			this.serviceFactories = new Dictionary<StandardCipherSuite, Func<zwebt>>
			{
				{
					StandardCipherSuite.Aes128Ccm8Sha256,
					() => HashServiceProvider.CreateService(HashingAlgorithmId.SHA256)
				},
				{
					StandardCipherSuite.Aes128CcmSha256,
					() => HashServiceProvider.CreateService(HashingAlgorithmId.SHA256)
				},
				{
					StandardCipherSuite.Aes128GcmSha256,
					() => HashServiceProvider.CreateService(HashingAlgorithmId.SHA256)
				},
				{
					StandardCipherSuite.Aes256GcmSha384,
					() => HashServiceProvider.CreateService(HashingAlgorithmId.SHA384)
				},
				{
					StandardCipherSuite.ChaCha20Poly1305Sha256,
					() => HashServiceProvider.CreateService(HashingAlgorithmId.SHA256)
				}
			};
			// Must have the same keys as serviceFactories. IsSupported only checks the factories,
			// so a suite missing here would pass IsSupported but fail in GetHashAlgorithmId.
			this.hashAlgorithms = new Dictionary<StandardCipherSuite, HashingAlgorithmId>
			{
				{
					StandardCipherSuite.Aes128Ccm8Sha256,
					HashingAlgorithmId.SHA256
				},
				{
					StandardCipherSuite.Aes128CcmSha256,
					HashingAlgorithmId.SHA256
				},
				{
					StandardCipherSuite.Aes128GcmSha256,
					HashingAlgorithmId.SHA256
				},
				{
					StandardCipherSuite.Aes256GcmSha384,
					HashingAlgorithmId.SHA384
				},
				{
					StandardCipherSuite.ChaCha20Poly1305Sha256,
					HashingAlgorithmId.SHA256
				}
			};
			this.disposed = false;
		}

		public zwebt CreateHashService(StandardCipherSuite cipherSuite)
		{
			this.ThrowIfDisposed();
			Func<zwebt> func;
			if (this.serviceFactories.TryGetValue(cipherSuite, out func))
			{
				return func();
			}
			// A suite without a factory throws Tls13Exception with the suite formatted into the
			// message.
			throw new Tls13Exception(roihn.ihwnc(gp.he(42423), cipherSuite));
		}

		/// <summary>
		/// This overload skips the suite tables and accepts any algorithm id. The returned service
		/// owns the new kudfu.
		/// </summary>
		public zwebt CreateHashService(HashingAlgorithmId hashAlgorithm)
		{
			this.ThrowIfDisposed();
			return new BufferedHashService(hashAlgorithm, new kudfu(hashAlgorithm));
		}

		public bool IsSupported(StandardCipherSuite cipherSuite)
		{
			this.ThrowIfDisposed();
			return this.serviceFactories.ContainsKey(cipherSuite);
		}

		public kudfu CreateHashAlgorithm(HashingAlgorithmId id)
		{
			this.ThrowIfDisposed();
			return HashServiceProvider.InstantiateHashAlgorithm(id);
		}

		public HashingAlgorithmId GetHashAlgorithmId(StandardCipherSuite cipherSuite)
		{
			this.ThrowIfDisposed();
			// The Dictionary indexer throws KeyNotFoundException for a suite that is not listed.
			return this.hashAlgorithms[cipherSuite];
		}

		public void Dispose()
		{
			if (this.disposed)
			{
				return;
			}
			this.Dispose(true);
			this.disposed = true;
		}

		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.serviceFactories.Clear();
			}
		}

		protected virtual void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				ytzsi.fybps(base.GetType());
			}
		}

		private static zwebt CreateService(HashingAlgorithmId hashAlgorithm)
		{
			kudfu native = HashServiceProvider.InstantiateHashAlgorithm(hashAlgorithm);
			return new BufferedHashService(hashAlgorithm, native);
		}

		private static kudfu InstantiateHashAlgorithm(HashingAlgorithmId id)
		{
			return new kudfu(id);
		}

		private const string UnsupportedCipherSuiteMessage = "Could not create Hash service. Unsupported cipher suite {0}.";

		private readonly Dictionary<StandardCipherSuite, Func<zwebt>> serviceFactories;

		private readonly Dictionary<StandardCipherSuite, HashingAlgorithmId> hashAlgorithms;

		private bool disposed;
	}
}
