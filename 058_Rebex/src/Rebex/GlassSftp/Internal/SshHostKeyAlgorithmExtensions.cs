using Rebex;
using Rebex.Net;

namespace Rebex.GlassSftp.Internal;

/// <summary>
/// Extension methods for the <see cref="SshHostKeyAlgorithm"/> and <see cref="HostKeyInfo"/> classes.
/// </summary>
public static class SshHostKeyAlgorithmExtensions
{
    /// <summary>
    /// Converts a single host key alignment to more verbose, human friendly ASCII text.
    /// </summary>
    /// <param name="key">Some host key.</param>
    /// <param name="short">If the output text should be short (tag-name only), or long (tag-name, size and formatted fingerprint).</param>
    /// <returns>Human friendly ASCII text, eg. RSA-2048... ECDSA-521 SHA256:XXXX...</returns>
    public static string AsHumanFriendlyString(this HostKeyInfo key, bool @short = false)
    {
        // The ECDSA names omit the key size because the curve already fixes it.
        string prefix = key.HostKeyAlgorithm switch
        {
            SshHostKeyAlgorithm.RSA   => $"RSA-{key.KeySize}",
            SshHostKeyAlgorithm.DSS   => $"DSA-{key.KeySize}",
            SshHostKeyAlgorithm.ECDsaNistP256 => "NIST_P-256",
            SshHostKeyAlgorithm.ECDsaNistP384 => "NIST_P-384",
            SshHostKeyAlgorithm.ECDsaNistP521 => "NIST_P-521",
            SshHostKeyAlgorithm.ED25519 => $"ED25519-{key.KeySize}",
            var _ => $"Unexpected Host Key Algorithm Info: {key.KeySize} + {key.FingerprintSHA256}",
        };

        // The short form is only the prefix. The long form appends the formatted fingerprint.
        return @short ? prefix : $"{prefix} {HostKeyInfoExtensions.GetFingerprintString(key, true)}";
    }
}
