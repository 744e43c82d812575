/*
 * Declares the public cryptography enums for asymmetric, symmetric and hash algorithm ids, key and
 * signature formats and padding schemes. It also declares a Diffie-Hellman parameter struct, a
 * hash-transform contract and a plugin factory delegate.
 */
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System;

// ReSharper disable CheckNamespace
namespace Rebex.Security.Cryptography
{
	public enum AsymmetricKeyAlgorithmId : int
	{
		RSA = 0,
		DSA = 1,
		DiffieHellman = 3,
		ECDsa = 5,
		ECDH = 6,
		EdDsa = 7,
		MLDsa = 8,
	}

	public enum AsymmetricKeyFormat : int
	{
		ECPrivateKey = 1,
		RawPublicKey = 2,
		RawPrivateKey = 3,
	}

	/// <summary>
	/// The fields are arrays, which are reference types, so copying the struct copies only the
	/// references. Both copies then share and see changes to the same P, G, X and Y arrays.
	/// </summary>
	[Serializable]
	public struct DiffieHellmanParameters
	{
		public byte[] P;
		public byte[] G;
		public byte[] X;
		public byte[] Y;
	}

	public enum EncryptionPaddingScheme : int
	{
		Default = 0,
		Pkcs1 = 1,
		Oaep = 2,
	}

	public enum HashingAlgorithmId : int
	{
		None = 0,
		SHA1 = 1,
		SHA224 = 2,
		SHA256 = 3,
		SHA384 = 4,
		SHA512 = 5,
		MD4 = 6,
		MD5 = 7,
	}

	public enum HashingAlgorithmKeyMode : int
	{
		None = 0,
		HMAC = 1,
	}

	/// <summary>
	/// A hash transform is fed any number of Process calls over byte ranges, then GetHash returns
	/// the result; Reset and Dispose come from this contract and IDisposable.
	/// </summary>
	public interface IHashTransform : IDisposable
	{
		int HashSize { get; }
		void Process(byte[] buffer, int offset, int count);
		byte[] GetHash();
		void Reset();
	}

	/// <summary>
	/// Takes an algorithm name and returns an untyped object, so the caller must cast the result to
	/// the type it expects.
	/// </summary>
	public delegate object PluginFactory(string algorithmName);

	public enum SignatureFormat : int
	{
		Raw = 1,
		Pkcs = 2,
		// The two values after Pkcs that SignatureParameters.GetFormat takes (dvu's signers: X.509 for RSA/DSA/ECDSA, Direct for EdDSA).
		X509 = 3,
		Direct = 4,
	}

	public enum SignaturePaddingScheme : int
	{
		Default = 0,
		Pkcs1 = 1,
		Pss = 2,
	}

	public enum SymmetricKeyAlgorithmId : int
	{
		AES = 0,
		TripleDES = 1,
		Twofish = 2,
		DES = 3,
		ArcTwo = 4,
		ArcFour = 5,
		Blowfish = 6,
	}
}
