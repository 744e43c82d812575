using System;
using System.Collections.Generic;
using System.IO;

using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Util;

namespace Rebex.SftpServer.Configuration
{
	using Path = System.IO.Path;
	/// <summary>
	/// Creates default SSH host key files and maps algorithm names and lengths to the values the
	/// Rebex library uses.
	/// </summary>
	public class Pki
	{
		/// <summary>
		///     Returns an array of safe default host key candidates.
		/// </summary>
		public static PkiAccessCandidate[] SafeHostKeyCandidates()
		{
			// ensure the plugins are registered before the candidates are created
			PluginRegistration.RegisterPlugins();

			// One candidate per algorithm. Only RSA takes an explicit length; the other two have a
			// size fixed by the algorithm.
			return new PkiAccessCandidate[]
			{
				PkiAccessCandidate.CreateFromAlgorithm(SshHostKeyAlgorithm.ECDsaNistP256),
				PkiAccessCandidate.CreateFromAlgorithm(SshHostKeyAlgorithm.ED25519),
				PkiAccessCandidate.CreateFromAlgorithm(SshHostKeyAlgorithm.RSA, 2048)
			};
		}

		/// <summary>
		///     Generates ECDSA, Ed25519 and RSA private host keys using the <see cref="SafeHostKeyCandidates" />
		///     collection.
		/// </summary>
		/// <param name="keysDirectoryPath">Target directory where the keys should be saved.</param>
		/// <param name="skipExisting">Specifies whether existing key file(s) are skipped instead of failing.</param>
		/// <remarks>
		///     Files are stored without encryption. Note, that further processing is advised for strengthening
		///     security using safe encryption methods and passphrases.
		/// </remarks>
		/// <seealso cref="Pki.SafeHostKeyCandidates" />
		/// <exception cref="IOException">Thrown in case the operation fails.</exception>
		public static void AutoCreateHostKeys(string keysDirectoryPath, bool skipExisting)
		{
			PkiAccessCandidate[] candidates = SafeHostKeyCandidates();

			AutoCreateKeys(candidates, keysDirectoryPath, skipExisting);
		}

		/// <summary>
		///     Generates a set of private host keys based on given candidates.
		/// </summary>
		/// <param name="candidates">Specifies the host key candidates.</param>
		/// <param name="keysDirectoryPath">Target directory where the key(s) should be saved.</param>
		/// <param name="skipExisting">
		///     <see langword="true" /> to skip existing key file(s); otherwise, <see langword="false" /> to fail on them.
		/// </param>
		/// <remarks>
		///     Files are stored without encryption. Note, that further processing is advised for strengthening
		///     security using safe encryption methods and passphrases.
		/// </remarks>
		public static void AutoCreateKeys(ICollection<PkiAccessCandidate> candidates, string keysDirectoryPath, bool skipExisting)
		{
			if (keysDirectoryPath is null)
				throw new ArgumentNullException(nameof(keysDirectoryPath));
			if (string.IsNullOrWhiteSpace(keysDirectoryPath)) throw new ArgumentException();

			// Directory creation does nothing if the directory already exists, so repeated runs
			// are allowed.
			Directory.CreateDirectory(keysDirectoryPath);

			foreach (PkiAccessCandidate item in candidates)
			{
				// The file name is built from the algorithm and length, lower-cased. Two
				// candidates with the same algorithm and length therefore target the same file.
				string fileName = $"{item.KeyGenerationAlgorithm}-{item.KeyLength}".ToLowerInvariant();

				string filePath = Path.GetFullPath(Path.Combine(keysDirectoryPath, fileName));

				// An existing file is never passed to key generation. With skipExisting it is left
				// in place and the loop moves on; otherwise the whole call fails at that
				// candidate.
				if (File.Exists(filePath))
				{
					if (skipExisting)
					{
						Safe.StaticLog.Warning("SafeCreateKeys: File '" + filePath + "' exists, overwriting...");
						continue;
					}

					throw PrivError.Exception(new Exception("File exists."), "Refusing to overwrite existing key file '{0}'", filePath);
				}

				try
				{
					// Written with no passphrase in the unencrypted OpenSSH format.
					item.GeneratePrivateKeyFile(filePath, null, SshPrivateKeyFormat.NoEncryptionOPENSSH);
					Safe.StaticLog.Information("[<] Wrote new asymmetric key '" + Path.GetFullPath(filePath) + "'.");
				}
				catch (Exception x)
				{
					PrivError.Exception(x, "Failed to generate key pair and save it in file '{0}'. Error: {1}", filePath, x.Message);
					// Rethrows the original exception so callers see the underlying failure. Keys
					// already written for earlier candidates remain on disk.
					throw;
				}
			}
		}

		/// <summary>
		///     Builds an <see cref="PkiAccessCandidate" /> from one of supported asymmetric key algorithms.
		/// </summary>
		/// <param name="algorithm">Specifies the algorithm.</param>
		/// <param name="keyLength">Key length is mandatory for RSA and DSA, and it's a hard-wired constant for Ed25519 and Elliptic Curve.</param>
		/// <returns>A new instance of <see cref="PkiAccessCandidate" />.</returns>
		public static PkiAccessCandidate PkiCandidateFromAlgorithm(in AsymmetricKeyAlgorithmName algorithm, in int keyLength)
		{
			(SshHostKeyAlgorithm keyGenerationAlgorithm, int keyGenerationLength) =
				MapKeyGenerationAlgorithmType(in algorithm, in keyLength);

			return PkiAccessCandidate.CreateFromAlgorithm(keyGenerationAlgorithm, keyGenerationLength);
		}

		/// <summary>
		///     Builds a <see cref="PkiCandidateAlgorithm" /> instance from one of supported asymmetric key algorithms.
		/// </summary>
		/// <param name="algorithm">Specifies the algorithm.</param>
		/// <param name="keyLength">Key length is mandatory for RSA and DSA, and it's a hard-wired constant for Ed25519 and Elliptic Curve.</param>
		/// <returns>A new instance of <see cref="PkiCandidateAlgorithm" />.</returns>
		public static PkiCandidateAlgorithm PkiCandidateAlgorithmFromAlgorithm(in AsymmetricKeyAlgorithmName algorithm, in int keyLength) =>
			PkiCandidateFromAlgorithm(in algorithm, in keyLength).AsPkiCandidateAlgorithm();

		/// <summary>
		///     Maps the given <see cref="AsymmetricKeyAlgorithmName" /> and key length to corresponding internal SSH key
		///     generation type and length.
		/// </summary>
		/// <param name="algorithm">The asymmetric key algorithm.</param>
		/// <param name="keyLength">The key length. Required for RSA and DSA; selects the curve for ECDSA; ignored for Ed25519.</param>
		/// <returns>A tuple containing the SSH host key algorithm and the corresponding key length.</returns>
		/// <exception cref="NotSupportedException">Thrown if the algorithm or key length is not supported.</exception>
		public static (SshHostKeyAlgorithm KeyGenerationAlgorithm, int KeyGenerationLength) MapKeyGenerationAlgorithmType(
			in AsymmetricKeyAlgorithmName algorithm, in int keyLength)
		{
			switch (algorithm)
			{
				case AsymmetricKeyAlgorithmName.RSA:
				{
					int length = NormalizeRsaKeyLength(keyLength);

					return (SshHostKeyAlgorithm.RSA, length);
				}
				case AsymmetricKeyAlgorithmName.DSA:
				{
					int length = NormalizeDsaKeyLength(keyLength);

					return (SshHostKeyAlgorithm.DSS, length);
				}
				case AsymmetricKeyAlgorithmName.ECDSA:
				{
					// For ECDSA the length picks the curve. A length of 0 selects P-521, and the
					// returned length is 0 because the curve fixes the size.
					SshHostKeyAlgorithm curve = keyLength switch
					{
						256 => SshHostKeyAlgorithm.ECDsaNistP256,
						384 => SshHostKeyAlgorithm.ECDsaNistP384,
						521 => SshHostKeyAlgorithm.ECDsaNistP521,
						0 => SshHostKeyAlgorithm.ECDsaNistP521,
						_ => throw PrivError.Exception<NotSupportedException>(new NotSupportedException("Invalid EC key length"))
					};

					return (curve, 0);
				}
				case AsymmetricKeyAlgorithmName.Ed25519:
				{
					// Only 0 and 256 are expected for Ed25519. Whenever the return below is
					// reached, the length is 0.
					if (keyLength is not 0 and not 256)
						Safe.MessageStop("'{0}' is not a valid Ed25519 key length. Using 0 (null) as standard length.");

					return (SshHostKeyAlgorithm.ED25519, 0);
				}
				default:
				{
					string errorMessage = $"Unsupported asymmetric key algorithm '{algorithm}'.";

					throw PrivError.Exception<NotSupportedException>(new NotSupportedException(errorMessage));
				}
			}
		}

		/// <summary>
		///     Converts a string representation of a hash algorithm name to the corresponding <see cref="HashingAlgorithmId" />
		///     enumeration value.
		/// </summary>
		/// <param name="hashingAlgorithmMetaName">The name of the hashing algorithm.</param>
		/// <returns>The corresponding <see cref="HashingAlgorithmId" />.</returns>
		/// <exception cref="NotSupportedException">Thrown when the specified hash algorithm is unsupported.</exception>
		public static HashingAlgorithmId HashingAlgorithmFromString(in string hashingAlgorithmMetaName)
		{
			// Names are lower-cased first, so matching ignores case; spelled forms with and
			// without the hyphen are both listed.
			string normalizedName = hashingAlgorithmMetaName.ToLowerInvariant();

			return normalizedName switch
			{
				"sha256"     => HashingAlgorithmId.SHA256,
				"sha-256"    => HashingAlgorithmId.SHA256,
				"sha512"     => HashingAlgorithmId.SHA384,
				"sha-512"    => HashingAlgorithmId.SHA384,
				"ripemd-160" => HashingAlgorithmId.SHA512,
				"ripemd160"  => HashingAlgorithmId.SHA512,
				_            => throw PrivError.Exception<NotSupportedException>(new NotSupportedException($"Unsupported hash algorithm '{hashingAlgorithmMetaName}'."))
			};
		}

		#region Support

		/// <summary>
		///     Normalizes the key length for DSA (Digital Signature Algorithm)
		///     according to Rebex supported values.
		/// </summary>
		/// <param name="keyLength">Input key length.</param>
		/// <returns>Normalized key length suitable for DSA.</returns>
		private static int NormalizeDsaKeyLength(int keyLength)
		{
			// The switch reads the copy while keyLength is reassigned, so 0 becomes the default.
			int workingValue = keyLength;

			switch (workingValue)
			{
				// Zero means "use the default", which is 1024 for DSA. Only 512 and 1024 are
				// otherwise accepted.
				case 0:
					keyLength = 1024;
					break;

				case 512:
				case 1024:
					break;

				// Any other length throws instead of being rounded to a nearby size.
				default:
					throw PrivError.Exception<NotSupportedException>(new NotSupportedException("Invalid DSA key length."));
			}

			return keyLength;
		}

		/// <summary>
		///     Normalizes the RSA key length according to supported sizes
		///     defined by Rebex library.
		/// </summary>
		/// <param name="keyLength">Input RSA key length.</param>
		/// <returns>Normalized RSA key length.</returns>
		private static int NormalizeRsaKeyLength(int keyLength)
		{
			int workingValue = keyLength;

			switch (workingValue)
			{
				// Zero means "use the default", which is 4096 for RSA. The accepted values are
				// 512, 1024, 2048, 4096, 8192 and 16384; anything else throws.
				case 0:
					keyLength = 4096;
					break;

				// These short lengths are passed through unchanged after the message.
				case 512:
				case 1024:
					Safe.MessageStop("RSA keys with length '{0}' are completely insecure and should not be used at all.");
					break;

				case 2048:
				case 4096:
					break;

				case 8192:
					break;

				// 16384 is passed through unchanged after the message and is not reduced to 8192.
				case 16384:
					Safe.MessageStop("Rebex does not support RSA keys bigger than 8192, but key generation module could excepitionally allow that.");
					break;

				default:
					throw PrivError.Exception<NotSupportedException>(new NotSupportedException("Invalid RSA key length."));
			}

			return keyLength;
		}

		#endregion
	}
}
