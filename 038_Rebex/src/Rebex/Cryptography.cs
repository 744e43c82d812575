/*
 * Declares the contracts the cryptography code is built on: key decoding and formatting, AEAD
 * encryption, encryption and signature providers, hashing, symmetric ciphers, block transforms,
 * key encapsulation and ASN.1 writing. It also declares two plain structs that carry raw key
 * bytes. No behavior is defined here; each interface fixes only what an implementation must offer.
 */
using System;
using System.Security.Cryptography;

namespace Rebex
{
	internal interface IPublicKeyDecoder
	{
		DecodedKey Decode(byte[] data);
	}

	internal interface IAeadEncryptor : IDisposable
	{
		/// <summary>
		/// The tag has its own segment, separate from the output segment. Decrypt takes the tag the
		/// same way, beside the ciphertext input.
		/// </summary>
		int Encrypt(BufferSegment<byte> nonce, BufferSegment<byte> input, BufferSegment<byte> associatedData, BufferSegment<byte> output, BufferSegment<byte> tag);
	}

	internal interface IAeadDecryptor : IDisposable
	{
		int Decrypt(BufferSegment<byte> nonce, BufferSegment<byte> input, BufferSegment<byte> associatedData, BufferSegment<byte> output, BufferSegment<byte> tag);
	}

	internal interface IDsaKeyFormatter
	{
		DsaKeyParameters Decode(byte[] data);
		byte[] Encode(DsaKeyParameters parameters);
	}

	internal interface IRsaKeyFormatter
	{
		RsaKeyParameters Decode(byte[] data);
		byte[] Encode(RsaKeyParameters parameters);
	}

	internal interface IKeyContainerInfo
	{
		CspParameters GetCspParameters();
		DsaKeyParameters ExportDsaParameters();
		RsaKeyParameters ExportRsaParameters(bool includePrivateParameters);
	}

	internal interface IAlgorithmProvider
	{
		/// <summary>
		/// Both Create and IsSupported are overloaded, once for a single AlgorithmId and once for a
		/// whole AlgorithmFamily.
		/// </summary>
		AlgorithmInstance Create(AlgorithmId id);
		bool IsSupported(AlgorithmId id);
		AlgorithmInstance Create(AlgorithmFamily family);
		bool IsSupported(AlgorithmFamily family);
	}

	internal interface IEncryptionProvider
	{
		bool IsSupported(EncryptionParameters parameters);
		byte[] Encrypt(byte[] input, EncryptionParameters parameters);
		byte[] Decrypt(byte[] input, EncryptionParameters parameters);
	}

	internal interface ISignatureProvider
	{
		bool IsSupported(SignatureParameters parameters);
		byte[] Sign(byte[] data, SignatureParameters parameters);
		bool Verify(byte[] data, byte[] signature, SignatureParameters parameters);
	}

	internal interface IHashFunction
	{
		HashKind Kind { get; }
		byte[] ComputeHash(byte[] data);
	}

	// IHashTransform (the incremental hash) is built once, from Rebex/Security/Cryptography/Rebex.Security.Cryptography.cs,
	// whose GetHash its callers and implementers use where this copy named it Finish.

	internal interface ISymmetricCipher
	{
		byte[] Key { get; set; }
		byte[] IV { get; set; }
		int KeySize { get; set; }
		/// <summary>
		/// These members mirror System.Security.Cryptography.SymmetricAlgorithm, including the
		/// encryptor and decryptor overloads that take an explicit key and IV.
		/// </summary>
		KeySizes[] LegalKeySizes { get; }
		ICryptoTransform CreateEncryptor();
		ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
		ICryptoTransform CreateDecryptor();
		ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
		void GenerateKey();
		void GenerateIV();
	}

	internal interface IBlockTransform : IDisposable
	{
		int InputBlockSize { get; }
		void SetKey(byte[] key);
		void SetIV(byte[] iv);
		int TransformBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
	}

	internal interface IAuthenticatedBlockTransform : IBlockTransform, IDisposable
	{
		/// <summary>
		/// Adds bytes that are authenticated but not transformed, on top of the block-by-block
		/// transform inherited from IBlockTransform.
		/// </summary>
		void AddAuthenticatedData(byte[] buffer, int offset, int count);
	}

	internal interface IByteTransform
	{
		byte[] Transform(byte[] input);
	}

	internal interface IKeyEncapsulation
	{
		byte[] Decapsulate(byte[] ciphertext);
		/// <summary>
		/// Encapsulate yields both the ciphertext and the shared secret through out parameters.
		/// Decapsulate recovers the secret from such a ciphertext.
		/// </summary>
		void Encapsulate(out byte[] ciphertext, out byte[] sharedSecret);
	}

	internal interface IAsn1Writer
	{
		void WriteHeader(Asn1Tag tag, bool constructed, int length);
		IAsn1Writer BeginNested(Asn1Tag tag, bool constructed, int length);
		void WriteBytes(byte[] buffer, int offset, int count);
		void End();
		void Write(Asn1Element element);
	}

	/// <summary>
	/// Has the same byte fields as KeyData, plus an algorithm name and without Extra. Copying
	/// either struct copies only the array references, so both copies share the same key bytes.
	/// </summary>
	internal struct NamedKeyData
	{
		public string AlgorithmName;
		public byte[] PublicKey;
		public byte[] PrivateKey;
		public byte[] Seed;
	}

	public struct KeyData
	{
		public byte[] PublicKey;
		public byte[] PrivateKey;
		public byte[] Seed;
		public byte[] Extra;
	}
}
