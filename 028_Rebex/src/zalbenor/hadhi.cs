using Rebex;
using Rebex.Net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace zalbenor
{
	/// <summary>
	/// Class provides Diffie-Hellman key cache used by SSH protocol implementation.
	/// <note>Although look-up is thread-safe (multiple sessions can use the cache concurrently), no locking is used on import/delete, so keys should be imported during application initialization (before any session is created) and not modified later.</note>
	/// </summary>
	public class hadhi
	{
		/// <summary>
		/// Diffie-Hellman key cache using default DH keys.
		/// </summary>
		public hadhi()
		{
			this.minKeySize = 512;
			this.maxKeySize = 4096;
			this.keyCache = new ConcurrentDictionary<int, List<jeohb>>();
			// When ldphr.tomcc is set the cache is left empty and built-in sizes stay enabled.
			// Otherwise the built-in sizes are disabled first, and the table keys are then loaded
			// into the cache. Calling ugcwd after LoadDefaultKeys would clear them again.
			if (ldphr.tomcc)
			{
				return;
			}
			this.ugcwd();
			this.LoadDefaultKeys();
		}

		/// <summary>
		/// Sets minimal and maximal DH key size limits of this cache.
		/// </summary>
		/// <param name="minSize">minimal key size limit. <b>Minimal key size limit must be at least 512 and be less or equal to maximal key size limit.</b></param>
		/// <param name="maxSize">maximal key size limit. <b>Maximal key size limit must be at most 4096.</b></param>
		/// <exception cref="T:System.InvalidOperationException">Thrown when <paramref name="minSize" /> &gt; <paramref name="maxSize" />, <paramref name="minSize" /> &lt; 512 or <paramref name="maxSize" /> &gt; 4096.</exception>
		public void qyvwo(int minSize, int maxSize)
		{
			if (minSize < 512 || maxSize > 4096 || maxSize < minSize)
			{
				throw new InvalidOperationException("Invalid key size range.");
			}
			this.minKeySize = minSize;
			this.maxKeySize = maxSize;
		}

		/// <summary>
		/// Gets minimal and maximal DH key size limits of this cache.
		/// </summary>
		/// <param name="minSize">minimal key size limit is returned as output parameter.</param>
		/// <param name="maxSize">maximal key size limit is returned as output parameter.</param>
		public void hrsoj(out int minSize, out int maxSize)
		{
			minSize = this.minKeySize;
			maxSize = this.maxKeySize;
		}

		/// <summary>
		/// Gets whether key of specified size is available in this cache.
		/// </summary>
		/// <param name="keySize">size of Diffie-Hellman key [bits]</param>
		public bool ewyms(int keySize)
		{
			// Sizes must be multiples of 512, for example 1536 passes and 1500 fails. They must
			// also lie within the current limits.
			if ((keySize & 511) != 0)
			{
				return false;
			}
			if (keySize < this.minKeySize)
			{
				return false;
			}
			if (keySize > this.maxKeySize)
			{
				return false;
			}
			// Unless disabled, 2048, 3072 and 4096 count as available even when the cache holds no
			// key of that size, because aojjp can still supply them.
			if (!this.defaultKeysDisabled)
			{
				switch (keySize)
				{
				case 2048:
				case 3072:
				case 4096:
					return true;
				}
			}
			List<jeohb> keys;
			return this.keyCache.TryGetValue(keySize, out keys);
		}

		/// <summary>
		/// Gets whether a key with size between <paramref name="minSize" /> and <paramref name="maxSize" /> (including values <paramref name="minSize" /> and <paramref name="maxSize" />) is available.
		/// </summary>
		/// <param name="minSize">minimal acceptable key bits.</param>
		/// <param name="maxSize">maximal acceptable key bits.</param>
		/// <returns>Whether key in given bit range is available in cache.</returns>
		internal bool vfwbo(int minSize, int maxSize)
		{
			// Steps in 512-bit increments from the lower limit, so only multiples of 512 reachable
			// from minKeySize are tested.
			for (int size = this.minKeySize; size <= this.maxKeySize; size += 512)
			{
				if (size >= minSize && size <= maxSize && this.ewyms(size))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Gets array of available key sizes that are multiples of 512 for a given range.
		/// </summary>
		/// <param name="minSize">minimal acceptable key bits.</param>
		/// <param name="maxSize">maximal acceptable key bits.</param>
		/// <returns>sorted array containing bit-sizes of available DH keys for given range.</returns>
		public int[] wlaep(int minSize, int maxSize)
		{
			List<int> sizes = new List<int>();
			for (int size = this.minKeySize; size <= this.maxKeySize; size += 512)
			{
				if (size >= minSize && size <= maxSize && this.ewyms(size))
				{
					sizes.Add(size);
				}
			}
			return sizes.ToArray();
		}

		/// <summary>
		/// Gets array of available key sizes that are multiples of 512 and not less than <paramref name="minSize" />
		/// </summary>
		/// <param name="minSize">Minimum size of key requested.</param>
		/// <returns>sorted array containing bit-sizes of available DH keys.</returns>
		public int[] kejus(int minSize)
		{
			return this.wlaep(minSize, int.MaxValue);
		}

		private void CheckKeySize(int keySize)
		{
			if ((keySize & 511) != 0)
			{
				throw new InvalidOperationException("Key cache only supports key sizes that are multiple of 512.");
			}
			if (keySize < this.minKeySize)
			{
				throw new InvalidOperationException("Key is too short.");
			}
			if (keySize > this.maxKeySize)
			{
				throw new InvalidOperationException("Key is too long.");
			}
		}

		/// <summary>
		/// Gets DH key of desired length. Cycles through the keys, if there are more than one key of given length available.
		/// </summary>
		/// <param name="keySize">size of key [bits]</param>
		/// <returns>DH key of requested size</returns>
		public jeohb aojjp(int keySize)
		{
			this.CheckKeySize(keySize);
			List<jeohb> keys;
			// Cached keys take precedence over built-in ones. A shared counter incremented with
			// Interlocked spreads requests over all keys of one size across sessions.
			if (this.keyCache.TryGetValue(keySize, out keys))
			{
				int index = Interlocked.Increment(ref this.keyCounter);
				return keys[index % keys.Count];
			}
			jeohb result = default(jeohb);
			// Built-in keys are used only when the cache has no key of the requested size.
			if (!this.defaultKeysDisabled)
			{
				switch (keySize)
				{
				case 2048:
					if (picdp.lrebl(mudoh.Dh2048, ref result))
					{
						return result;
					}
					break;
				case 3072:
					if (picdp.lrebl(mudoh.Dh3072, ref result))
					{
						return result;
					}
					break;
				case 4096:
					if (picdp.lrebl(mudoh.Dh4096, ref result))
					{
						return result;
					}
					break;
				}
			}
			throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "{0}-bit Diffie-Hellman key is not available in cache.", keySize));
		}

		/// <summary>
		/// Clears default DH keys from this DH cache
		/// </summary>
		public void ugcwd()
		{
			this.defaultKeysDisabled = true;
			this.keyCache.Clear();
		}

		private void LoadDefaultKeys()
		{
			jeohb key = default(jeohb);
			byte[][] defaultKeys = ejrrr.rremi;
			int minSize;
			int maxSize;
			this.hrsoj(out minSize, out maxSize);
			// The table holds prime and generator pairs. Size is prime bytes times 8, so a
			// 256-byte prime gives 2048 bits. Pairs outside the current limits are skipped.
			for (int i = 0; i < defaultKeys.Length; i += 2)
			{
				byte[] prime = defaultKeys[i];
				byte[] generator = defaultKeys[i + 1];
				int size = prime.Length * 8;
				if (size >= minSize && size <= maxSize)
				{
					key.poery = prime;
					key.etsft = generator;
					this.AddKey(key, size);
				}
			}
		}

		/// <summary>
		/// Imports a key after checking that it is supported.
		/// </summary>
		/// <param name="key">key to import</param>
		public void fpjpk(jeohb key)
		{
			if (key.poery == null)
			{
				throw new InvalidOperationException("P parameter is missing.");
			}
			if (key.etsft == null)
			{
				throw new InvalidOperationException("G parameter is missing.");
			}
			// Size is taken from the prime after ijwng.ofwmv, then must pass the same
			// multiple-of-512 and range rules as lookups.
			int size = ijwng.ofwmv(key.poery).Length * 8;
			this.CheckKeySize(size);
			// fsmky and nznlw are cleared before validation, so only P and G are validated and
			// stored.
			key.fsmky = null;
			key.nznlw = null;
			using (xpavh validator = new xpavh())
			{
				try
				{
					validator.dedrw(key);
				}
				catch (global::System.Security.Cryptography.CryptographicException ex)
				{
					// A validation failure is rethrown as InvalidOperationException and the key is
					// not added.
					throw new InvalidOperationException("Key not supported.", ex);
				}
			}
			this.AddKey(key, size);
		}

		private void AddKey(jeohb key, int size)
		{
			List<jeohb> keys;
			// GetOrAdd keeps a single list per size if two callers race. The List.Add call itself
			// is unsynchronized, which is why imports should finish before sessions start.
			this.keyCache.TryGetValue(size, out keys);
			if (keys == null)
			{
				List<jeohb> newKeys = new List<jeohb>();
				keys = this.keyCache.GetOrAdd(size, newKeys);
			}
			keys.Add(key);
		}

		private int minKeySize;

		private int maxKeySize;

		private readonly ConcurrentDictionary<int, List<jeohb>> keyCache;

		private int keyCounter;

		private bool defaultKeysDisabled;
	}
}
