/*
 * Holds SSH algorithm names as string constants, grouped as key exchange, host key and signature,
 * certificate and X.509 key types, ciphers, compression, and protocol extension flags. The strings
 * must match the wire names exactly, because SSH peers compare negotiated names as plain strings.
 * IsCertificate classifies a host key algorithm name by its OpenSSH certificate suffix.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;

namespace juqbu
{
	internal static class SshAlgorithms
	{
		/// <summary>
		/// Key exchange names: finite-field Diffie-Hellman groups, group exchange, elliptic-curve,
		/// Curve25519 and hybrid ML-KEM methods.
		/// </summary>
		public const String DiffieHellmanGroup1Sha1 = "diffie-hellman-group1-sha1";

		public const String DiffieHellmanGroup14Sha1 = "diffie-hellman-group14-sha1";

		public const String DiffieHellmanGroup14Sha256 = "diffie-hellman-group14-sha256";

		public const String DiffieHellmanGroup15Sha512 = "diffie-hellman-group15-sha512";

		public const String DiffieHellmanGroup16Sha512 = "diffie-hellman-group16-sha512";

		public const String DiffieHellmanGroup17Sha512 = "diffie-hellman-group17-sha512";

		public const String DiffieHellmanGroup18Sha512 = "diffie-hellman-group18-sha512";

		public const String DiffieHellmanGroupExchangeSha1 = "diffie-hellman-group-exchange-sha1";

		public const String DiffieHellmanGroupExchangeSha256 = "diffie-hellman-group-exchange-sha256";

		public const String EcdhNistP256 = "ecdh-sha2-nistp256";

		public const String EcdhNistP384 = "ecdh-sha2-nistp384";

		public const String EcdhNistP521 = "ecdh-sha2-nistp521";

		/// <summary>
		/// The secp256k1 variants name the curve by its object identifier inside the string.
		/// </summary>
		public const String EcdhSecp256k1 = "ecdh-sha2-1.3.132.0.10";

		public const String Curve25519Sha256LibSsh = "curve25519-sha256@libssh.org";

		public const String Curve25519Sha256 = "curve25519-sha256";

		public const String MlKem768X25519Sha256 = "mlkem768x25519-sha256";

		public const String MlKem768NistP256Sha256 = "mlkem768nistp256-sha256";

		public const String MlKem1024NistP384Sha384 = "mlkem1024nistp384-sha384";

		/// <summary>
		/// Host key and signature names; ssh-rsa and the rsa-sha2 names share one key type but
		/// differ in the signature hash.
		/// </summary>
		public const String SshRsa = "ssh-rsa";

		public const String SshDss = "ssh-dss";

		public const String RsaSha256 = "rsa-sha2-256";

		public const String RsaSha512 = "rsa-sha2-512";

		public const String SshRsaSha256SshCom = "ssh-rsa-sha256@ssh.com";

		public const String SshRsaSha384SshCom = "ssh-rsa-sha384@ssh.com";

		public const String SshRsaSha512SshCom = "ssh-rsa-sha512@ssh.com";

		public const String SshEd25519 = "ssh-ed25519";

		public const String EcdsaNistP256 = "ecdsa-sha2-nistp256";

		public const String EcdsaNistP384 = "ecdsa-sha2-nistp384";

		public const String EcdsaNistP521 = "ecdsa-sha2-nistp521";

		public const String EcdsaSecp256k1 = "ecdsa-sha2-1.3.132.0.10";

		/// <summary>
		/// Each certificate name below is a base key name plus this suffix; for example,
		/// ssh-ed25519 plus the suffix gives Ed25519Certificate.
		/// </summary>
		public const String CertificateSuffix = "-cert-v01@openssh.com";

		public const String RsaSha256Certificate = "rsa-sha2-256-cert-v01@openssh.com";

		public const String RsaSha512Certificate = "rsa-sha2-512-cert-v01@openssh.com";

		public const String EcdsaNistP256Certificate = "ecdsa-sha2-nistp256-cert-v01@openssh.com";

		public const String EcdsaNistP384Certificate = "ecdsa-sha2-nistp384-cert-v01@openssh.com";

		public const String EcdsaNistP521Certificate = "ecdsa-sha2-nistp521-cert-v01@openssh.com";

		public const String Ed25519Certificate = "ssh-ed25519-cert-v01@openssh.com";

		public const String X509EcdsaNistP256 = "x509v3-ecdsa-sha2-nistp256";

		public const String X509EcdsaNistP384 = "x509v3-ecdsa-sha2-nistp384";

		public const String X509EcdsaNistP521 = "x509v3-ecdsa-sha2-nistp521";

		public const String X509Rsa2048Sha256 = "x509v3-rsa2048-sha256";

		public const String X509SignRsaSha256 = "x509v3-sign-rsa-sha256@ssh.com";

		public const String X509SignRsa = "x509v3-sign-rsa";

		public const String X509SignDss = "x509v3-sign-dss";

		/// <summary>
		/// Authenticated ciphers carry their own integrity check, so no separate MAC is negotiated
		/// with them.
		/// </summary>
		public const String Aes256Gcm = "aes256-gcm@openssh.com";

		public const String Aes128Gcm = "aes128-gcm@openssh.com";

		public const String ChaCha20Poly1305 = "chacha20-poly1305@openssh.com";

		public const String Zlib = "zlib";

		/// <summary>
		/// Standard SSH name for choosing no algorithm, such as no compression.
		/// </summary>
		public const String None = "none";

		/// <summary>
		/// Pseudo-names placed in the key exchange list to signal extension support; they are never
		/// chosen as the actual key exchange method.
		/// </summary>
		public const String ExtInfoClient = "ext-info-c";

		public const String ExtInfoServer = "ext-info-s";

		public const String StrictKexClient = "kex-strict-c-v00@openssh.com";

		public const String StrictKexServer = "kex-strict-s-v00@openssh.com";

		public static bool IsCertificate(String algorithm)
		{
			return algorithm.EndsWith(juqbu.SshAlgorithms.CertificateSuffix, StringComparison.Ordinal);
		}
	}
}
