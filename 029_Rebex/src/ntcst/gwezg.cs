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
internal abstract class wmkij {
	public abstract byte[] cbzzw(byte[] password, byte[] salt);
	public abstract void gcoqi();

	public qfvul vazzx(byte[] pKey, byte[] pVector) {
		return new qfvul(this, pKey, pVector);
	}
}

/// <summary>
/// Key derivation, as specified by http://www.ietf.org/rfc/rfc4253.txt.
/// </summary>
internal class qfvul {
	private readonly wmkij hash;
	private readonly byte[] key;
	private readonly byte[] exchangeHash;

	public qfvul(wmkij hash, byte[] key, byte[] salt) {
		this.hash = hash;
		this.key = key;
		this.exchangeHash = salt;
	}

	/// <summary>
	/// Creates IV or encryption key for the given character (the character option is the symbol from the RFC).
	/// </summary>
	public byte[] muxqe(char character, int keyLength) {
		// A zero length returns an empty array without hashing anything.
		if (keyLength == 0)
			return new byte[0];

		var ms = new MemoryStream();
		ms.Write(key, 0, key.Length);
		// Only the low 8 bits of the character are written.
		ms.WriteByte((byte)character);
		ms.Write(exchangeHash, 0, exchangeHash.Length);
		byte[] initial = hash.cbzzw(null, ms.ToArray());
		// The stream is cut back to the key, so each later block hashes key followed by all
		// earlier blocks.
		ms.SetLength(key.Length);

		var result = new byte[keyLength];
		int resulti = 0;

		while (true) {
			// With a 20-byte SHA-1 output and keyLength 32, the first block fills 20 bytes. The
			// second block adds the remaining 12.
			int count = Math.Min(initial.Length, keyLength - resulti);
			Array.Copy(initial, 0, result, resulti, count);

			resulti += count;
			if (resulti == keyLength)
				break;

			// This appends the newest block, so the stream grows to key || K1 || K2 …
			ms.Write(initial, 0, initial.Length);
			initial = hash.cbzzw(null, ms.ToArray());
		}

		return result;
	}
}

}
