using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using ntcst;

namespace ntcst{
using UINT32 = System.UInt32;

/// <summary>
/// Hash function used for the SSH transport layer key derivation.
/// </summary>
internal abstract class KeyDerivationHash {
	public abstract byte[] ComputeHash(byte[] prefix, byte[] data);
	public abstract void Release();

	public KeyDeriver CreateDeriver(byte[] key, byte[] exchangeHash) {
		return new KeyDeriver(this, key, exchangeHash);
	}
}

/// <summary>
/// Key derivation, as specified by http://www.ietf.org/rfc/rfc4253.txt.
/// </summary>
internal class KeyDeriver {
	private readonly KeyDerivationHash hash;
	private readonly byte[] key;
	private readonly byte[] exchangeHash;

	public KeyDeriver(KeyDerivationHash hash, byte[] key, byte[] exchangeHash) {
		this.hash = hash;
		this.key = key;
		this.exchangeHash = exchangeHash;
	}

	/// <summary>
	/// Creates IV or encryption key for the given character (the character option is the symbol from the RFC).
	/// </summary>
	public byte[] DeriveKey(char character, int keyLength) {
		// A zero length returns an empty array without hashing anything.
		if (keyLength == 0)
			return new byte[0];

		var ms = new MemoryStream();
		ms.Write(key, 0, key.Length);
		// Only the low 8 bits of the character are written.
		ms.WriteByte((byte)character);
		ms.Write(exchangeHash, 0, exchangeHash.Length);
		byte[] initial = hash.ComputeHash(null, ms.ToArray());
		// The stream is cut back to the key, so each later block hashes key followed by all
		// earlier blocks.
		ms.SetLength(key.Length);

		var result = new byte[keyLength];
		int filled = 0;

		while (true) {
			// With a 20-byte SHA-1 output and keyLength 32, the first block fills 20 bytes. The
			// second block adds the remaining 12.
			int count = Math.Min(initial.Length, keyLength - filled);
			Array.Copy(initial, 0, result, filled, count);

			filled += count;
			if (filled == keyLength)
				break;

			// This appends the newest block, so the stream grows to key || K1 || K2 …
			ms.Write(initial, 0, initial.Length);
			initial = hash.ComputeHash(null, ms.ToArray());
		}

		return result;
	}
}

}
