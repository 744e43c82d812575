// Written from the callers: the SSH algorithm sets that the session parameters, key exchange and host key code
// name in Rebex.Net and that no file declares. Flags; the numbers the callers cast are kept
// (host keys: RSA 1, DSS 2, Certificate 4, ED25519 8, ECDsa 16/32/64, secp256k1 128, ML-DSA 256/512/1024).
// Members with the same number are the other names that some callers give the same value.
using System;

namespace Rebex.Net
{
	[Flags]
	public enum SshHostKeyAlgorithm
	{
		None = 0,
		RSA = 1,
		DSS = 2,
		Certificate = 4,
		ED25519 = 8,
		ECDsaNistP256 = 16,
		ECDsaNistP384 = 32,
		ECDsaNistP521 = 64,
		ECDsaSecp256k1 = 128,
		MLDsa44 = 256,
		MLDsa65 = 512,
		MLDsa87 = 1024,
		Any = RSA | DSS | Certificate | ED25519 | ECDsaNistP256 | ECDsaNistP384 | ECDsaNistP521 | ECDsaSecp256k1 | MLDsa44 | MLDsa65 | MLDsa87,
	}

	[Flags]
	public enum SshKeyExchangeAlgorithm
	{
		None = 0,
		DiffieHellmanGroup1SHA1 = 1,
		DiffieHellmanGroup14SHA1 = 2,
		DiffieHellmanGroupExchangeSHA1 = 4,
		DiffieHellmanGroupExchangeSHA256 = 8,
		ECDiffieHellmanNistP256 = 16,
		ECDiffieHellmanNistP384 = 32,
		ECDiffieHellmanNistP521 = 64,
		Curve25519 = 128,
		DiffieHellmanOakleyGroupSHA256 = 256,
		DiffieHellmanOakleyGroupSHA512 = 512,
		ECDiffieHellmanSecp256k1 = 1024,
		MLKem768 = 2048,
		MLKem1024 = 4096,
		Any = DiffieHellmanGroup1SHA1 | DiffieHellmanGroup14SHA1 | DiffieHellmanGroupExchangeSHA1 | DiffieHellmanGroupExchangeSHA256 | ECDiffieHellmanNistP256 | ECDiffieHellmanNistP384 | ECDiffieHellmanNistP521 | Curve25519 | DiffieHellmanOakleyGroupSHA256 | DiffieHellmanOakleyGroupSHA512 | ECDiffieHellmanSecp256k1 | MLKem768 | MLKem1024,
		Group1Sha1 = DiffieHellmanGroup1SHA1,
		Group14Sha1 = DiffieHellmanGroup14SHA1,
		DiffieHellmanGroupExchangeSha1 = DiffieHellmanGroupExchangeSHA1,
		DiffieHellmanGroupExchangeSha256 = DiffieHellmanGroupExchangeSHA256,
	}

	[Flags]
	public enum SshEncryptionAlgorithm
	{
		None = 0,
		RC4 = 1,
		TripleDES = 2,
		AES = 4,
		Blowfish = 8,
		Twofish = 16,
		Chacha20Poly1305 = 32,
		Any = RC4 | TripleDES | AES | Blowfish | Twofish | Chacha20Poly1305,
		Arc = RC4,
		Aes = AES,
	}

	[Flags]
	public enum SshMacAlgorithm
	{
		None = 0,
		MD5 = 1,
		SHA1 = 2,
		SHA256 = 4,
		SHA512 = 8,
		Any = MD5 | SHA1 | SHA256 | SHA512,
		Md5 = MD5,
		Sha1 = SHA1,
		Sha256 = SHA256,
		Sha512 = SHA512,
	}

	// How a channel treats extended (stderr) data. The callers cast 2 and 42 (= 2 | 8 | 32) and name the
	// same values in several ways.
	[Flags]
	public enum SshChannelExtendedDataMode
	{
		Normal = 0,
		Ignore = 1,
		RaiseEvent = 2,
		Buffer = 8,
		RemoveFromChannelWindow = 32,
		TreatAsNormalData = Normal,
		IncludeInStandardDataStream = Normal,
		Merge = Normal,
		Mixed = Normal,
		Combine = Normal,
		AllStreams = Normal,
		Ignored = Ignore,
		Discard = Ignore,
		Discarded = Ignore,
		Separate = Ignore,
		RaiseEvents = RaiseEvent,
		SendEvent = RaiseEvent,
		Queued = RaiseEvent,
	}
}
