using System;
using Rebex.Security.Cryptography;
using Serilog;

namespace Rebex.SftpServer
{
  /// <summary>
  /// Helper class for handling cryptographic tasks.
  /// </summary>
  public static class CryptoHelper
  {
    /// <summary>
    /// Parses the specified algorithm string and returns a tuple containing the host key algorithm and its size.
    /// </summary>
    /// <param name="algorithm">The algorithm string to parse.</param>
    /// <param name="size">The size of the algorithm.</param>
    /// <returns>
    /// A tuple containing the host key algorithm and its size.
    /// </returns>
    /// <exception cref="NotSupportedException">Thrown when the specified algorithm is not supported.</exception>
    public static (Rebex.Net.SshHostKeyAlgorithm Algorithm, int Size) ParseHostKeyAlgorithm(in string algorithm, in int size)
    {
      // Names match in any case. A null algorithm throws NullReferenceException here, not
      // NotSupportedException.
      switch (algorithm.ToLowerInvariant())
      {
        case "rsa":
          return (Net.SshHostKeyAlgorithm.RSA, ParseRsaKeySize(size));

        case "ecdsa":
          return (Net.SshHostKeyAlgorithm.DSS, ParseDssKeySize(size));

        // Sizes 256, 384 and 521 select the matching curve. Size 0 gives the same result as 521.
        // The returned size is always 0.
        case "eddsa":
          switch (size)
          {
            case 256:
              return (Net.SshHostKeyAlgorithm.ECDsaNistP256, 0);
            case 384:
              return (Net.SshHostKeyAlgorithm.ECDsaNistP384, 0);
            case 521:
              return (Net.SshHostKeyAlgorithm.ECDsaNistP521, 0);
            case 0:
              return (Net.SshHostKeyAlgorithm.ECDsaNistP521, 0);
            default:
              throw new NotSupportedException("EddsaKeySize: invalid size");
          }

        // Any size other than 0 or 256 is logged and then ignored, so this case never throws.
        case "ed25519":
          if (size != 0 && size != 256)
            Log.Warning("Ed25519 with specified size is not supported");
          return (Net.SshHostKeyAlgorithm.ED25519, 0);

        default:
          throw new NotSupportedException("Specified host key algorithm " + algorithm + " is not supported.");
      }
    }

    /// <summary>
    /// Parses the algorithm string and returns the corresponding SSH host key algorithm.
    /// </summary>
    /// <param name="algorithm">The algorithm string to parse.</param>
    /// <returns>The corresponding SSH host key algorithm.</returns>
    /// <exception cref="NotSupportedException">Thrown when the specified algorithm is not supported.</exception>
    internal static Net.SshHostKeyAlgorithm ParsePublicKeyAlgorithm(string algorithm)
    {
      // Only the three ecdsa-sha2-nistp names are accepted, in any case.
      switch (algorithm.ToLowerInvariant())
      {
        case "ecdsa-sha2-nistp256":
          return Net.SshHostKeyAlgorithm.ECDsaNistP256;
        case "ecdsa-sha2-nistp384":
          return Net.SshHostKeyAlgorithm.ECDsaNistP384;
        case "ecdsa-sha2-nistp521":
          return Net.SshHostKeyAlgorithm.ECDsaNistP521;
        default:
          throw new NotSupportedException("Specified host key algorithm is not supported.");
      }
    }

    /// <summary>
    /// Parses the provided algorithm string and returns the corresponding hashing algorithm ID.
    /// </summary>
    /// <param name="algorithm">The algorithm string to parse.</param>
    /// <returns>The hashing algorithm ID.</returns>
    /// <exception cref="NotSupportedException">Thrown when the provided algorithm is not supported.</exception>
    public static HashingAlgorithmId ParseFingerprintAlgorithm(string algorithm)
    {
      // Each hash accepts a spelling with or without the hyphen. For example, "SHA-256" and
      // "sha256" both map to SHA256.
      switch (algorithm.ToLowerInvariant())
      {
        case "sha256":
        case "sha-256":
          return HashingAlgorithmId.SHA256;
        case "sha384":
        case "sha-384":
          return HashingAlgorithmId.SHA384;
        case "sha512":
        case "sha-512":
          return HashingAlgorithmId.SHA512;
        default:
          throw new NotSupportedException($"Fingerprint algorithm '{algorithm}' is not supported.");
      }
    }

    #region private

    private static int ParseDssKeySize(int size)
    {
      switch (size)
      {
        // 0 means no size was configured and becomes 1024. Only 512 and 1024 are accepted as they
        // are.
        case 0:
          size = 1024;
          break;
        case 512:
        case 1024:
          break;
        default:
          throw new NotSupportedException("Ecdsa key size invalid");
      }
      return size;
    }
    private static int ParseRsaKeySize(int size)
    {
      switch (size)
      {
        // 0 becomes 4096. 512, 1024 and 16384 are accepted but logged as warnings. Any size not
        // listed throws.
        case 0:
          size = 4096;
          break;
        case 512:
        case 1024:
          Log.Warning("RsaKey: small keys may be broken");
          break;
        case 2048:
        case 4096:
        case 8192:
          break;
        case 16384:
          Log.Warning("RsaKey: very large keys may be slow");
          break;
        default:
          throw new NotSupportedException("RsaKeySize: invalid size");
      }
      return size;
    }
    #endregion
  }
}
