/*
 * Holds the SSH wire names for key exchange, host key, signature, cipher, compression and
 * extension negotiation as string constants, plus static helpers that map between those names,
 * host key enum values and object identifier strings. The class keeps no state, so any method can
 * be called at any time. Every lookup is an exact, case-sensitive match. Names produced by
 * GetHostKeyAlgorithmName and GetCompositeAlgorithmName for the two composite keys are the same
 * strings GetCompositeOid accepts, so one method's output can feed the other.
 */
namespace axqwa;

internal static class SshAlgorithmNames
{
	public const string DiffieHellmanGroup1Sha1 = "diffie-hellman-group1-sha1";

	public const string DiffieHellmanGroup14Sha1 = "diffie-hellman-group14-sha1";

	public const string DiffieHellmanGroup14Sha256 = "diffie-hellman-group14-sha256";

	public const string DiffieHellmanGroup15Sha512 = "diffie-hellman-group15-sha512";

	public const string DiffieHellmanGroup16Sha512 = "diffie-hellman-group16-sha512";

	public const string DiffieHellmanGroup17Sha512 = "diffie-hellman-group17-sha512";

	public const string DiffieHellmanGroup18Sha512 = "diffie-hellman-group18-sha512";

	public const string DiffieHellmanGroupExchangeSha1 = "diffie-hellman-group-exchange-sha1";

	public const string DiffieHellmanGroupExchangeSha256 = "diffie-hellman-group-exchange-sha256";

	public const string EcdhNistP256 = "ecdh-sha2-nistp256";

	public const string EcdhNistP384 = "ecdh-sha2-nistp384";

	public const string EcdhNistP521 = "ecdh-sha2-nistp521";

	public const string EcdhSecp256k1 = "ecdh-sha2-1.3.132.0.10";

	public const string Curve25519Sha256LibSsh = "curve25519-sha256@libssh.org";

	public const string Curve25519Sha256 = "curve25519-sha256";

	public const string MLKem768X25519Sha256 = "mlkem768x25519-sha256";

	public const string MLKem768NistP256Sha256 = "mlkem768nistp256-sha256";

	public const string MLKem1024NistP384Sha384 = "mlkem1024nistp384-sha384";

	/// <summary>
	/// SshRsa and SshRsaSha1 hold the same value, so a comparison against either matches the same
	/// names.
	/// </summary>
	public const string SshRsa = "ssh-rsa";

	public const string SshRsaCertificate = "ssh-rsa-cert-v01@openssh.com";

	/// <summary>
	/// Same value as X509SignRsa, so the two are interchangeable in comparisons.
	/// </summary>
	public const string X509SignRsaHostKey = "x509v3-sign-rsa";

	public const string SshRsaSha1 = "ssh-rsa";

	public const string SshDss = "ssh-dss";

	public const string RsaSha256 = "rsa-sha2-256";

	public const string RsaSha512 = "rsa-sha2-512";

	public const string SshRsaSha256SshCom = "ssh-rsa-sha256@ssh.com";

	public const string SshRsaSha384SshCom = "ssh-rsa-sha384@ssh.com";

	public const string SshRsaSha512SshCom = "ssh-rsa-sha512@ssh.com";

	public const string SshEd25519 = "ssh-ed25519";

	public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";

	public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";

	public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";

	public const string EcdsaSecp256k1 = "ecdsa-sha2-1.3.132.0.10";

	/// <summary>
	/// Every certificate name in this class ends with this text; IsCertificateAlgorithm tests for
	/// it.
	/// </summary>
	public const string CertificateSuffix = "-cert-v01@openssh.com";

	public const string RsaSha256Certificate = "rsa-sha2-256-cert-v01@openssh.com";

	public const string RsaSha512Certificate = "rsa-sha2-512-cert-v01@openssh.com";

	public const string EcdsaNistP256Certificate = "ecdsa-sha2-nistp256-cert-v01@openssh.com";

	public const string EcdsaNistP384Certificate = "ecdsa-sha2-nistp384-cert-v01@openssh.com";

	public const string EcdsaNistP521Certificate = "ecdsa-sha2-nistp521-cert-v01@openssh.com";

	public const string SshEd25519Certificate = "ssh-ed25519-cert-v01@openssh.com";

	public const string X509EcdsaNistP256 = "x509v3-ecdsa-sha2-nistp256";

	public const string X509EcdsaNistP384 = "x509v3-ecdsa-sha2-nistp384";

	public const string X509EcdsaNistP521 = "x509v3-ecdsa-sha2-nistp521";

	/// <summary>
	/// Must stay equal to the length of X509Prefix: "x509v3-" has seven characters, so skipping
	/// this many characters from the start of "x509v3-mldsa-44" leaves "mldsa-44".
	/// </summary>
	public const int X509PrefixLength = 7;

	public const string X509Prefix = "x509v3-";

	public const string X509Rsa2048Sha256 = "x509v3-rsa2048-sha256";

	public const string X509SignRsaSha256SshCom = "x509v3-sign-rsa-sha256@ssh.com";

	public const string X509SignRsa = "x509v3-sign-rsa";

	public const string X509SignDss = "x509v3-sign-dss";

	public const string SshMLDsa44 = "ssh-mldsa-44";

	public const string SshMLDsa65 = "ssh-mldsa-65";

	public const string SshMLDsa87 = "ssh-mldsa-87";

	/// <summary>
	/// These spellings drop the hyphen before the level number; GetSignatureOid maps them to the
	/// same OID as the hyphenated form.
	/// </summary>
	public const string SshMLDsa44Alt = "ssh-mldsa44";

	public const string SshMLDsa65Alt = "ssh-mldsa65";

	public const string SshMLDsa87Alt = "ssh-mldsa87";

	public const string MLDsa44 = "mldsa-44";

	public const string MLDsa65 = "mldsa-65";

	public const string MLDsa87 = "mldsa-87";

	public const string X509MLDsa44 = "x509v3-mldsa-44";

	public const string X509MLDsa65 = "x509v3-mldsa-65";

	public const string X509MLDsa87 = "x509v3-mldsa-87";

	public const string SshMLDsa44Ed25519 = "ssh-mldsa44-ed25519";

	public const string SshMLDsa87P384 = "ssh-mldsa87-p384";

	public const string Aes256Gcm = "aes256-gcm@openssh.com";

	public const string Aes128Gcm = "aes128-gcm@openssh.com";

	public const string ChaCha20Poly1305 = "chacha20-poly1305@openssh.com";

	public const string Zlib = "zlib";

	public const string None = "none";

	public const string ExtInfoClient = "ext-info-c";

	public const string ExtInfoServer = "ext-info-s";

	public const string KexStrictClient = "kex-strict-c-v00@openssh.com";

	public const string KexStrictServer = "kex-strict-s-v00@openssh.com";

	public static bool IsCertificateAlgorithm(string algorithm)
	{
		return algorithm.EndsWith(CertificateSuffix, System.StringComparison.Ordinal);
	}

	/// <summary>
	/// All three spellings of each ML-DSA level map to one OID, so "ssh-mldsa44" and "mldsa-44"
	/// give the same result. Any other name goes to hmtru.svexp unchanged.
	/// </summary>
	public static string GetSignatureOid(string algorithm)
	{
		return algorithm switch
		{
			"ssh-mldsa-44" => "2.16.840.1.101.3.4.3.17", 
			"ssh-mldsa44" => "2.16.840.1.101.3.4.3.17", 
			"mldsa-44" => "2.16.840.1.101.3.4.3.17", 
			"ssh-mldsa-65" => "2.16.840.1.101.3.4.3.18", 
			"ssh-mldsa65" => "2.16.840.1.101.3.4.3.18", 
			"mldsa-65" => "2.16.840.1.101.3.4.3.18", 
			"ssh-mldsa-87" => "2.16.840.1.101.3.4.3.19", 
			"ssh-mldsa87" => "2.16.840.1.101.3.4.3.19", 
			"mldsa-87" => "2.16.840.1.101.3.4.3.19", 
			_ => hmtru.svexp(algorithm), 
		};
	}

	/// <summary>
	/// Only the two composite host key names match; any other name, including the plain ML-DSA
	/// ones, gives null.
	/// </summary>
	public static string GetCompositeOid(string algorithm)
	{
		return algorithm switch
		{
			"ssh-mldsa44-ed25519" => "1.3.6.1.5.5.7.6.39", 
			"ssh-mldsa87-p384" => "1.3.6.1.5.5.7.6.49", 
			_ => null, 
		};
	}

	/// <summary>
	/// Compares against the exact combined flag values, so ED25519 alone, MLDsa44 alone or a value
	/// with any further flag set returns false. The same two combinations appear in
	/// GetHostKeyAlgorithmName.
	/// </summary>
	public static bool IsComposite(Rebex.Net.SshHostKeyAlgorithm algorithm)
	{
		if (algorithm == (Rebex.Net.SshHostKeyAlgorithm.ED25519 | Rebex.Net.SshHostKeyAlgorithm.MLDsa44) || algorithm == (Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384 | Rebex.Net.SshHostKeyAlgorithm.MLDsa87))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Matches the key algorithm's rzann text exactly and returns a name GetCompositeOid accepts;
	/// any other text gives null.
	/// </summary>
	internal static string GetCompositeAlgorithmName(Rebex.Security.Cryptography.AsymmetricKeyAlgorithm algorithm)
	{
		return algorithm.rzann switch
		{
			"MLDSA44-Ed25519-SHA512" => "ssh-mldsa44-ed25519", 
			"MLDSA87-ECDSA-P384-SHA512" => "ssh-mldsa87-p384", 
			_ => null, 
		};
	}

	/// <summary>
	/// Maps one enum value, or one of the two composite combinations, to its wire name; any other
	/// combination gives null. RSA yields "ssh-rsa", not one of the rsa-sha2 signature names.
	/// </summary>
	public static string GetHostKeyAlgorithmName(Rebex.Net.SshHostKeyAlgorithm algorithm)
	{
		return algorithm switch
		{
			Rebex.Net.SshHostKeyAlgorithm.RSA => "ssh-rsa", 
			Rebex.Net.SshHostKeyAlgorithm.DSS => "ssh-dss", 
			Rebex.Net.SshHostKeyAlgorithm.ED25519 => "ssh-ed25519", 
			Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256 => "ecdsa-sha2-nistp256", 
			Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384 => "ecdsa-sha2-nistp384", 
			Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521 => "ecdsa-sha2-nistp521", 
			Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1 => "ecdsa-sha2-1.3.132.0.10", 
			Rebex.Net.SshHostKeyAlgorithm.MLDsa44 => "ssh-mldsa-44", 
			Rebex.Net.SshHostKeyAlgorithm.MLDsa65 => "ssh-mldsa-65", 
			Rebex.Net.SshHostKeyAlgorithm.MLDsa87 => "ssh-mldsa-87", 
			Rebex.Net.SshHostKeyAlgorithm.ED25519 | Rebex.Net.SshHostKeyAlgorithm.MLDsa44 => "ssh-mldsa44-ed25519", 
			Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384 | Rebex.Net.SshHostKeyAlgorithm.MLDsa87 => "ssh-mldsa87-p384", 
			_ => null, 
		};
	}
}
