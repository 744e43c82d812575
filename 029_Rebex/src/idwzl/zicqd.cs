using System;
using Rebex;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace idwzl
{
    static class zicqd
    {
        #region key exchange method names

        // Diffie-Hellman key exchange
        public const string uywnn = "diffie-hellman-group1-sha1";
        public const string zobzw = "diffie-hellman-group14-sha1";
        public const string qzmeq = "diffie-hellman-group14-sha256";
        public const string qkuzp = "diffie-hellman-group15-sha512";
        public const string qaznw = "diffie-hellman-group16-sha512";
        public const string acnca = "diffie-hellman-group17-sha512";
        public const string capjd = "diffie-hellman-group18-sha512";
        public const string dacsw = "diffie-hellman-group-exchange-sha1";
        public const string inihm = "diffie-hellman-group-exchange-sha256";

        // ECDH key exchange
        public const string cerbq = "ecdh-sha2-nistp256";
        public const string ecyuj = "ecdh-sha2-nistp384";
        public const string rwfjb = "ecdh-sha2-nistp521";
        /// <summary>
        /// Unlike the nistp entries, this name carries the curve's object identifier rather than a
        /// short curve name.
        /// </summary>
        public const string svujq = "ecdh-sha2-1.3.132.0.10";      // secp256k1
        public const string lfwtk = "curve25519-sha256@libssh.org";
        public const string iobgx = "curve25519-sha256";

        #endregion

        #region host key algorithm names

        // public key
        public const string mpmee = "ssh-rsa";
        public const string kztpq = "ssh-rsa-cert-v01@openssh.com"; // RSA certified key (OpenSSH)
        public const string baazj = "x509v3-sign-rsa";              // X509 format

        // signature
        public const string ghspm = "ssh-rsa";
        public const string pnsnb = "ssh-dss";
        public const string wjthy = "rsa-sha2-256";
        public const string xjlsw = "rsa-sha2-512";
        public const string dvuyv = "ssh-rsa-sha256@ssh.com";
        public const string okstg = "ssh-rsa-sha384@ssh.com";
        public const string qbztw = "ssh-rsa-sha512@ssh.com";
        public const string lhftx = "ssh-ed25519";
        public const string xdsei = "ecdsa-sha2-nistp256";
        public const string nmyfo = "ecdsa-sha2-nistp384";
        public const string ipiis = "ecdsa-sha2-nistp521";
        public const string pqeyb = "ecdsa-sha2-1.3.132.0.10";       // secp256k1

        /// <summary>
        /// Suffix shared by kztpq and every name in the certificate region below.
        /// </summary>
        public const string uqwqy = "-cert-v01@openssh.com";

        #region signature types inside SSH certificates

        public const string okdiv = "rsa-sha2-256-cert-v01@openssh.com";
        public const string stgyx = "rsa-sha2-512-cert-v01@openssh.com";
        public const string zgaca = "ecdsa-sha2-nistp256-cert-v01@openssh.com";
        public const string ctxar = "ecdsa-sha2-nistp384-cert-v01@openssh.com";
        public const string joilk = "ecdsa-sha2-nistp521-cert-v01@openssh.com";
        public const string lcymm = "ssh-ed25519-cert-v01@openssh.com";

        #endregion

        #region signature types inside DER formatted X.509 certificates

        public const string lzrnp = "x509v3-ecdsa-sha2-nistp256";
        public const string sdtow = "x509v3-ecdsa-sha2-nistp384";
        public const string tcnvy = "x509v3-ecdsa-sha2-nistp521";

        #endregion

        #region signature types inside other X.509 certificate formats

        /// <summary>
        /// Equals the character count of the "x509v3-" prefix declared next; keep the two in step
        /// if either changes.
        /// </summary>
        public const int sraek = 7;
        public const string yurxq = "x509v3-";
        public const string kifmv = "x509v3-rsa2048-sha256";
        public const string rramz = "x509v3-sign-rsa-sha256@ssh.com";
        public const string yvkia = "x509v3-sign-rsa";
        public const string dnkpq = "x509v3-sign-dss";

        #endregion

        #endregion

        #region cipher names

        public const string fjvhj = "aes256-gcm@openssh.com";
        public const string uxavz = "aes128-gcm@openssh.com";
        public const string ujswo = "chacha20-poly1305@openssh.com";

        #endregion

        #region compression names

        public const string gaehg = "zlib";
        public const string xsikn = "none";

        #endregion

        #region extensions

        public const string xymfx = "ext-info-c";
        public const string usgwo = "ext-info-s";

        #endregion

        #region strict KEX

        public const string ceawu = "kex-strict-c-v00@openssh.com";
        public const string phhpd = "kex-strict-s-v00@openssh.com";

        #endregion

        public static bool esvll(string algorithmName)
        {
            return algorithmName.EndsWith(uqwqy, StringComparison.Ordinal);
        }

        /// <summary>
        /// Maps a host-key type to its signature algorithm name. Any type without a case here
        /// yields null, so callers must handle a null name.
        /// </summary>
        public static string evcgh(SshHostKeyAlgorithm algorithm)
        {
            switch (algorithm)
            {
                // RSA always maps to ghspm, which holds the same "ssh-rsa" text as mpmee, and
                // never to the rsa-sha2-256 or rsa-sha2-512 names.
                case SshHostKeyAlgorithm.RSA:
                    return ghspm;
                case SshHostKeyAlgorithm.DSS:
                    return pnsnb;
                case SshHostKeyAlgorithm.ED25519:
                    return lhftx;
                case SshHostKeyAlgorithm.ECDsaNistP256:
                    return xdsei;
                case SshHostKeyAlgorithm.ECDsaNistP384:
                    return nmyfo;
                case SshHostKeyAlgorithm.ECDsaNistP521:
                    return ipiis;
                case SshHostKeyAlgorithm.ECDsaSecp256k1:
                    return pqeyb;
            }
            return null;
        }
    }
}
