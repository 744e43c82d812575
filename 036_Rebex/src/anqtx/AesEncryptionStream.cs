/*
 * Encrypts entry data with AES under a password-derived key and authenticates the ciphertext with
 * HMAC-SHA1. The constructor derives the keys and writes the salt-plus-verifier header at once.
 * EncryptionStream then routes content through TransformData and, on dispose, appends the
 * truncated MAC from CreateTrailer.
 */
namespace anqtx {
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;
using Rebex.Security.Cryptography;

/// <summary>
/// Provides access to AES encrypted stream.
/// </summary>
internal class AesEncryptionStream: EncryptionStream {
	readonly ICryptoTransform aes;
	readonly IHashTransform mac;
	readonly byte[] header;
	
	internal AesEncryptionStream(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, bool leaveOpen)
		: base(inner, mode, leaveOpen)
	{
		int size = 0;
		
		// determine AES keys size
		switch (algorithm)
		{
		case EncryptionAlgorithm.Aes128: size = 16; break;
		case EncryptionAlgorithm.Aes192: size = 24; break;
		case EncryptionAlgorithm.Aes256: size = 32; break;
		}
		
		// Any other algorithm value leaves size at 0 and is rejected here.
		if (size == 0)
		{
			throw hqopd.hjosu("algorithm", algorithm, "Invalid encryption algorithm.");
		}
		// The salt is half the key size, so 8, 12 or 16 bytes for AES-128, 192 or 256.
		int salt_size = size / 2;

		// generate random salt
		byte[] salt = CryptoHelper.GetRandomBytes(salt_size);

		// create keying object
		Rfc2898DeriveBytes keying = new Rfc2898DeriveBytes(password, salt, 1000);
		
		// generate AES key + HMac key + password verification code
		byte[] aesKey = keying.GetBytes(size);
		byte[] macKey = keying.GetBytes(size);
		// These three GetBytes calls draw consecutive bytes from one PBKDF2 output, so their order
		// and sizes decide which bytes become which key.
		byte[] pvv = keying.GetBytes(2);
		
		// create MAC instance
		HashingAlgorithm hmac = new HashingAlgorithm(HashingAlgorithmId.SHA1);
		hmac.KeyMode = HashingAlgorithmKeyMode.HMAC;
		hmac.SetKey(macKey);
		this.mac = hmac.CreateTransform();
		
		// create AES engine
		this.aes = new jgapq(aesKey, 16);
		
		// prepare header data
		this.header = new byte[salt_size + 2];
		Array.Copy(salt, 0, this.header, 0, salt_size);
		// The header is the salt followed by the verifier, e.g. 16 + 2 = 18 bytes for AES-256.
		Array.Copy(pvv, 0, this.header, salt_size, 2);
			
		// emit data for empty files
		if (base.CanWrite)
		{
			// Writing the header now means an entry with no content still gets a header, and a
			// trailer on dispose.
			this.WriteCore(null, 0, 0);
		}
	}
	
	protected override void TransformData(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
	{
		if (aes.TransformBlock(input, inputOffset, count, output, outputOffset) != count)
		{
			throw new CryptographicException("Encryption failed.");
		}
		// The MAC runs over the encrypted output, not the plaintext.
		this.mac.Process(output, outputOffset, count);
	}
	
	protected override byte[] CreateHeader()
	{
		return this.header;
	}
	
	protected override byte[] CreateTrailer()
	{
		byte[] hmac = this.mac.GetHash();
		if (hmac.Length < 10)
		{
			throw new CryptographicException("Cannot retrieve MAC.");
		}
		
		// create 10B message authentication code
		byte[] code = new byte[10];
		// Only the first 10 of the 20 HMAC-SHA1 bytes are kept.
		Array.Copy(hmac, 0, code, 0, 10);
		return code;
	}

	protected override void ssddx()
	{
		// Base disposal runs first because it writes the trailer, which reads the MAC before it is
		// reset.
		base.ssddx();
		if (aes != null)
		{
			aes.Dispose();
			this.mac.Reset();
		}
	}
}
}
