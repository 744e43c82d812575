using System;
using Rebex;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace idwzl
{
    static class SshAlgorithmNames
    {
        #region key exchange method names

        // Diffie-Hellman key exchange
        public const string DiffieHellmanGroup1Sha1 = "diffie-hellman-group1-sha1";
        public const string DiffieHellmanGroup14Sha1 = "diffie-hellman-group14-sha1";
        public const string DiffieHellmanGroup14Sha256 = "diffie-hellman-group14-sha256";
        public const string DiffieHellmanGroup15Sha512 = "diffie-hellman-group15-sha512";
        public const string DiffieHellmanGroup16Sha512 = "diffie-hellman-group16-sha512";
        public const string DiffieHellmanGroup17Sha512 = "diffie-hellman-group17-sha512";
        public const string DiffieHellmanGroup18Sha512 = "diffie-hellman-group18-sha512";
        public const string DiffieHellmanGroupExchangeSha1 = "diffie-hellman-group-exchange-sha1";
        public const string DiffieHellmanGroupExchangeSha256 = "diffie-hellman-group-exchange-sha256";

        // ECDH key exchange
        public const string EcdhNistP256 = "ecdh-sha2-nistp256";
        public const string EcdhNistP384 = "ecdh-sha2-nistp384";
        public const string EcdhNistP521 = "ecdh-sha2-nistp521";
        /// <summary>
        /// Unlike the nistp entries, this name carries the curve's object identifier rather than a
        /// short curve name.
        /// </summary>
        public const string EcdhSecp256k1 = "ecdh-sha2-1.3.132.0.10";      // secp256k1
        public const string Curve25519Sha256LibSsh = "curve25519-sha256@libssh.org";
        public const string Curve25519Sha256 = "curve25519-sha256";

        #endregion

        #region host key algorithm names

        // public key
        public const string SshRsa = "ssh-rsa";
        public const string SshRsaCertificate = "ssh-rsa-cert-v01@openssh.com"; // RSA certified key (OpenSSH)
        public const string X509SignRsaHostKey = "x509v3-sign-rsa";              // X509 format

        // signature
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
        public const string EcdsaSecp256k1 = "ecdsa-sha2-1.3.132.0.10";       // secp256k1

        /// <summary>
        /// Suffix shared by SshRsaCertificate and every name in the certificate region below.
        /// </summary>
        public const string CertificateSuffix = "-cert-v01@openssh.com";

        #region signature types inside SSH certificates

        public const string RsaSha256Certificate = "rsa-sha2-256-cert-v01@openssh.com";
        public const string RsaSha512Certificate = "rsa-sha2-512-cert-v01@openssh.com";
        public const string EcdsaNistP256Certificate = "ecdsa-sha2-nistp256-cert-v01@openssh.com";
        public const string EcdsaNistP384Certificate = "ecdsa-sha2-nistp384-cert-v01@openssh.com";
        public const string EcdsaNistP521Certificate = "ecdsa-sha2-nistp521-cert-v01@openssh.com";
        public const string SshEd25519Certificate = "ssh-ed25519-cert-v01@openssh.com";

        #endregion

        #region signature types inside DER formatted X.509 certificates

        public const string X509EcdsaNistP256 = "x509v3-ecdsa-sha2-nistp256";
        public const string X509EcdsaNistP384 = "x509v3-ecdsa-sha2-nistp384";
        public const string X509EcdsaNistP521 = "x509v3-ecdsa-sha2-nistp521";

        #endregion

        #region signature types inside other X.509 certificate formats

        /// <summary>
        /// Equals the character count of the "x509v3-" prefix declared next; keep the two in step
        /// if either changes.
        /// </summary>
        public const int X509PrefixLength = 7;
        public const string X509Prefix = "x509v3-";
        public const string X509Rsa2048Sha256 = "x509v3-rsa2048-sha256";
        public const string X509SignRsaSha256SshCom = "x509v3-sign-rsa-sha256@ssh.com";
        public const string X509SignRsa = "x509v3-sign-rsa";
        public const string X509SignDss = "x509v3-sign-dss";

        #endregion

        #endregion

        #region cipher names

        public const string Aes256Gcm = "aes256-gcm@openssh.com";
        public const string Aes128Gcm = "aes128-gcm@openssh.com";
        public const string ChaCha20Poly1305 = "chacha20-poly1305@openssh.com";

        #endregion

        #region compression names

        public const string Zlib = "zlib";
        public const string None = "none";

        #endregion

        #region extensions

        public const string ExtInfoClient = "ext-info-c";
        public const string ExtInfoServer = "ext-info-s";

        #endregion

        #region strict KEX

        public const string KexStrictClient = "kex-strict-c-v00@openssh.com";
        public const string KexStrictServer = "kex-strict-s-v00@openssh.com";

        #endregion

        public static bool IsCertificateAlgorithm(string algorithmName)
        {
            return algorithmName.EndsWith(CertificateSuffix, StringComparison.Ordinal);
        }

        /// <summary>
        /// Maps a host-key type to its signature algorithm name. Any type without a case here
        /// yields null, so callers must handle a null name.
        /// </summary>
        public static string GetSignatureAlgorithmName(SshHostKeyAlgorithm algorithm)
        {
            switch (algorithm)
            {
                // RSA always maps to SshRsaSha1, which holds the same "ssh-rsa" text as SshRsa, and
                // never to the rsa-sha2-256 or rsa-sha2-512 names.
                case SshHostKeyAlgorithm.RSA:
                    return SshRsaSha1;
                case SshHostKeyAlgorithm.DSS:
                    return SshDss;
                case SshHostKeyAlgorithm.ED25519:
                    return SshEd25519;
                case SshHostKeyAlgorithm.ECDsaNistP256:
                    return EcdsaNistP256;
                case SshHostKeyAlgorithm.ECDsaNistP384:
                    return EcdsaNistP384;
                case SshHostKeyAlgorithm.ECDsaNistP521:
                    return EcdsaNistP521;
                case SshHostKeyAlgorithm.ECDsaSecp256k1:
                    return EcdsaSecp256k1;
            }
            return null;
        }
    }
}
