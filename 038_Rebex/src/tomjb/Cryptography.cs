/*
 * Declares contracts for describing and loading asymmetric keys, block-wise and AEAD ciphers, key
 * agreement, symmetric algorithms shaped like the .NET ones, key format encoding, key containers,
 * key material derivation and single-block ciphers. Only signatures are given.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace tomjb;

internal interface IAsymmetricKeyInfo
{
	string AlgorithmName { get; }
	AsymmetricKeyAlgorithmId AlgorithmId { get; }
	int KeySize { get; }
}

internal interface IAsymmetricKeyFactory
{
	IAsymmetricKeyInfo GenerateKey();
	IAsymmetricKeyInfo LoadPrivateKey(PrivateKeyInfo privateKey);
	IAsymmetricKeyInfo LoadPublicKey(PublicKeyInfo publicKey);
}

internal interface ICipherTransform : IDisposable
{
	int InputBlockSize { get; }
	void SetKey(byte[] key);
	void SetNonce(byte[] nonce);
	int TransformBlock(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
}

internal interface IAeadEncryptor : ICipherTransform
{
	int GetTag(byte[] buffer, int offset);
}

internal interface IAeadDecryptor : ICipherTransform
{
	/// <summary>
	/// SetTag takes an explicit count, so a tag shorter than 16 bytes can be passed; AeadConstants
	/// declares 8 to 16 bytes as the tag size range.
	/// </summary>
	void SetTag(byte[] buffer, int offset, int count);
}

internal interface IAeadSealer : IDisposable
{
	/// <summary>
	/// Seal and Open take nonce, associated data, input, output and tag as separate
	/// ecugd&lt;byte&gt; arguments in the same order, so a sealer and an opener can be called with
	/// matching argument lists.
	/// </summary>
	int Seal(ecugd<byte> nonce, ecugd<byte> associatedData, ecugd<byte> input, ecugd<byte> output, ecugd<byte> tag);
}

internal interface IAeadOpener : IDisposable
{
	int Open(ecugd<byte> nonce, ecugd<byte> associatedData, ecugd<byte> input, ecugd<byte> output, ecugd<byte> tag);
}

internal interface IAeadFactory
{
	IAeadEncryptor CreateEncryptor(byte[] key, rwnsn options);
	IAeadDecryptor CreateDecryptor(byte[] key, rwnsn options);
	IAeadSealer CreateSealer(byte[] key, rwnsn options);
	IAeadOpener CreateOpener(byte[] key, rwnsn options);
}

internal interface IKeyAgreement
{
	byte[] DeriveSharedSecret(byte[] otherPublicKey);
	void GenerateKeyPair(out byte[] privateKey, out byte[] publicKey);
}

internal interface IEncodable
{
	byte[] Encode();
}

internal interface ISymmetricAlgorithm
{
	byte[] Key { get; set; }
	byte[] IV { get; set; }
	int KeySize { get; set; }
	/// <summary>
	/// Each KeySizes entry gives MinSize, MaxSize and SkipSize in bits. For example, 128, 256 and
	/// 64 allow 128, 192 and 256-bit keys.
	/// </summary>
	System.Security.Cryptography.KeySizes[] LegalKeySizes { get; }
	System.Security.Cryptography.ICryptoTransform CreateEncryptor();
	System.Security.Cryptography.ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
	System.Security.Cryptography.ICryptoTransform CreateDecryptor();
	System.Security.Cryptography.ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
	void GenerateKey();
	void GenerateIV();
}

internal interface IPublicKeyFormat
{
	PublicKeyInfo Decode(byte[] data);
	byte[] Encode(PublicKeyInfo key);
}

internal interface IPrivateKeyFormat
{
	PrivateKeyInfo Decode(byte[] data);
	byte[] Encode(PrivateKeyInfo key);
}

internal interface IKeyContainer
{
	System.Security.Cryptography.CspParameters GetCspParameters();
	PublicKeyInfo GetPublicKeyInfo();
	PrivateKeyInfo GetPrivateKeyInfo(bool exportable);
}

internal interface IKeyMaterialDeriverFactory
{
	KeyMaterialDeriver CreateDeriver(byte[] secret);
}

internal interface IByteTransform
{
	byte[] Transform(byte[] data);
}

internal interface IAlgorithmProcessor
{
	AlgorithmIdentifier Algorithm { get; }
	byte[] Process(byte[] data);
}

internal interface IBlockCipher
{
	int BlockSize { get; }
	/// <summary>
	/// There is no count parameter, so each call covers one block; BlockSize tells the caller how
	/// many bytes must be available from each offset.
	/// </summary>
	void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
}
