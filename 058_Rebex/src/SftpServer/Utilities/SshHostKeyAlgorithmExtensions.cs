/*
 * Builds an OpenSSH-style name string for a Rebex host key based on its algorithm. RSA, DSS, NIST
 * P-256 and unlisted algorithms get a key-size prefix.
 */
using Rebex.Net;


namespace SftpServer.Utilities
{
    public static class SshHostKeyAlgorithmExtensions
    {
        /// <summary>
        /// The switch picks the base name. When full is true, text built from the key's ASN.1
        /// object identifier is concatenated after every branch.
        /// </summary>
        public static string ToOpenSshPrincipalName(this HostKeyInfo key, bool full = false)
            => key.Algorithm switch
            {
                SshHostKeyAlgorithm.RSA or SshHostKeyAlgorithm.DSS => $"{key.KeySize}-rsa-sha2-256",
                SshHostKeyAlgorithm.ECDsaNistP256 => $"{key.KeySize}-ecdsa-sha2-nistp256",
                SshHostKeyAlgorithm.ECDsaNistP384 => "ecdsa-sha2-nistp384",
                SshHostKeyAlgorithm.ECDsaNistP521 => "ecdsa-sha2-nistp521",
                SshHostKeyAlgorithm.ED25519 => "ssh-ed25519",
                _ => $"{key.KeySize}-{key.Name}",
            } + (full ? $"{0}{HostKeyEncoding.ToAsn1ObjectId(key, true)}{0}" : "");
    }
}
