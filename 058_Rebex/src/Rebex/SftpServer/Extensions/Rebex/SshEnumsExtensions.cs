/*
 * Translates configuration strings into Rebex host-key algorithms, key sizes and hashing algorithm
 * IDs, matching names case-insensitively and throwing NotSupportedException for anything unknown.
 * For host keys, a size of 0 picks a default. RSA and DSA sizes are checked by the private
 * helpers, which may log a warning. ECDSA and Ed25519 return a size of 0 because the algorithm
 * fixes the size.
 */
using System;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Trace;

namespace Rebex.SftpServer.Extensions.Rebex;

public static class SshEnumsExtensions
{
    /**
     * @throws <see cref="NotSupportedException"/>
     */
    public static (SshHostKeyAlgorithm, int) TryGetFromHumanReadableString(in string algorithmName,
        in int size)
    {
        switch (algorithmName.ToLowerInvariant())
        {
            case "rsa":
                return (SshHostKeyAlgorithm.RSA, RsaKeySizeFromArg(size));
            case "dsa":
                return (SshHostKeyAlgorithm.DSS, DsaKeySizeFromArg(size));
            case "ecdsa":
                // The ECDSA size picks the curve, and 0 falls back to P-521, so ("ecdsa", 384)
                // yields ECDsaNistP384 and ("ecdsa", 2048) throws.
                return size switch
                {
                    256 => (SshHostKeyAlgorithm.ECDsaNistP256, 0),
                    384 => (SshHostKeyAlgorithm.ECDsaNistP384, 0),
                    521 or 0 => (SshHostKeyAlgorithm.ECDsaNistP521, 0),
                    _ => throw new NotSupportedException("Unsupported ECDSA key size")
                };
            case "ed25519":
                // Ed25519 has one size, so any other requested size only logs a warning and does
                // not fail.
                if (size != 0 && size != 256)
                    Logging.Instance.Warning("Key size is ignored for Ed25519 keys");
                return (SshHostKeyAlgorithm.ED25519, 0);
            default:
                throw new NotSupportedException("Unsupported HostKey algorithm " + algorithmName + ".");
        }
    }

    /**
     * @throws <see cref="NotSupportedException"/>
     */
    internal static SshHostKeyAlgorithm GetCryptoStrength(string name)
    {
        // Strength names map onto ECDSA curves of growing size.
        return name.ToLowerInvariant() switch
        {
            "weak" => SshHostKeyAlgorithm.ECDsaNistP256,
            "good" => SshHostKeyAlgorithm.ECDsaNistP384,
            "best" => SshHostKeyAlgorithm.ECDsaNistP521,
            _ => throw new NotSupportedException("Unsupported crypto strength")
        };
    }

    /**
     * @throws <see cref="NotSupportedException"/>
     */
    public static HashingAlgorithmId GetCryptoHashingAlgorithm(string name)
    {
        // Both "sha256" and "SHA-256" map to SHA256 because the name is lowercased and the hyphen
        // is optional.
        return name.ToLowerInvariant() switch
        {
            "sha256" or "sha-256" => HashingAlgorithmId.SHA256,
            "sha384" or "sha-384" => HashingAlgorithmId.SHA384,
            "sha512" or "sha-512" => HashingAlgorithmId.SHA512,
            _ => throw new NotSupportedException("Unsupported hashing algorithm name " + name + ".")
        };
    }
    
    /**
     * Helper method.
     * @throws NotSupportedException When the keySize is not valid
     */
    private static int DsaKeySizeFromArg(int doubleRaw)
    {
        // 0 becomes 1024; only 512 and 1024 pass, so 2048 throws.
        switch (doubleRaw)
        {
            case 0:
                doubleRaw = 1024;
                break;
            case 512:
            case 1024:
                break;
            default:
                throw new NotSupportedException("Unsupported DSA key size");
        }
        return doubleRaw;
    }
    
    /**
     * Helper method.
     * @throws NotSupportedException When the keySize is not valid
     */
    private static int RsaKeySizeFromArg(int doubleRaw)
    {
        // 0 becomes 4096; 2048, 4096 and 8192 pass silently, while 512, 1024 and 16384 pass with a
        // warning. Any other size, such as 3072, throws.
        switch (doubleRaw)
        {
            case 0:
                doubleRaw = 4096;
                break;
            case 512:
            case 1024:
                Logging.Instance.Warning("Weak RSA key size");
                break;
            case 2048:
            case 4096:
            case 8192:
                break;
            case 16384:
                Logging.Instance.Warning("Very large RSA key size");
                break;
            default:
                throw new NotSupportedException("Unsupported RSA key size");
        }
        return doubleRaw;
    }
}
