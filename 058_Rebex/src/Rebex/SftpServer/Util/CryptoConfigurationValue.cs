/*
 * Packs a password hash record into a '$'-separated text value and reads it back: algorithm name,
 * Base64 salt, Base64 hash and an optional numeric salt order. BuildConfiguration always writes
 * all four fields. ParseConfiguration also accepts the three-field form, which implies
 * SaltThenPassword, and rejects algorithms outside SupportedHashingAlgorithms.
 */
using System;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;

namespace Rebex.SftpServer.Util
{
	public static class CryptoConfigurationValue
	{
		/// <summary>
		/// Supported hashingalgorithms. Used as list to pick hashing algorithms from.
		/// </summary>
		public static readonly HashingAlgorithmId[] SupportedHashingAlgorithms =
		{
			HashingAlgorithmId.SHA256,
			HashingAlgorithmId.SHA384,
			HashingAlgorithmId.SHA512
		};

		/// <summary>
		/// Parses the Configuration.
		/// </summary>
		/// <param name="configurationString">The configuration string.</param>
		/// <exception cref="System.ArgumentNullException">configurationString</exception>
		public static (HashingAlgorithmId, byte[], byte[], SaltOrder) ParseConfiguration(string configurationString)
		{
			// Whitespace-only input is rejected too, and it also raises ArgumentNullException
			// rather than ArgumentException.
			if (string.IsNullOrWhiteSpace(configurationString))
			{
				throw new ArgumentNullException(nameof(configurationString));
			}

			// The Base64 alphabet never contains '$', so the split cannot cut inside a field. For
			// example, "SHA256$AAAA$BBBB" gives three parts and takes the three-field case.
			string[] values = configurationString.Split('$');
			switch (values.Length)
			{
				case 3:
					return (ParseHashingAlgorithm(values[0]), Convert.FromBase64String(values[1]),
						Convert.FromBase64String(values[2]), SaltOrder.SaltThenPassword);
				case 4:
					return (ParseHashingAlgorithm(values[0]), Convert.FromBase64String(values[1]),
						Convert.FromBase64String(values[2]), (SaltOrder)int.Parse(values[3]));
				default:
					throw new ArgumentException(ResourceStrings.ArgumentException_CryptoConfigurationValue_ParseConfiguration_Format);
			}
		}

		/// <summary>
		/// Builds the configuration.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// salt
		/// </exception>
		public static string BuildConfiguration(HashingAlgorithmId hashingAlgorithm, byte[] salt, byte[] hash,
			SaltOrder saltOrder)
		{
			// A null hash yields null before salt is checked, so a null salt alone raises an error
			// only when a hash is present.
			if (hash == null)
			{
				return null;
			}

			if (salt == null)
			{
				throw new ArgumentNullException(nameof(salt));
			}

			// The enum is written by name (e.g. SHA512), and ParseHashingAlgorithm reads that name
			// back case-insensitively.
			return $"{hashingAlgorithm}${Convert.ToBase64String(salt)}${Convert.ToBase64String(hash)}${(int)saltOrder}";
		}

		private static HashingAlgorithmId ParseHashingAlgorithm(string value)
		{
			// Enum.TryParse also accepts numeric strings and comma-separated names, so a value can
			// pass this step and still be rejected by the supported-list check below.
			if (!Enum.TryParse(value, true, out HashingAlgorithmId hashingAlgorithmId))
			{
				throw new ArgumentException(ResourceStrings.ArgumentException_CryptoConfigurationValue_ParseHashingAlgorithm_Format1 + value +
				                            ResourceStrings.ArgumentException_CryptoConfigurationValue_ParseHashingAlgorithm_Format2);
			}

			if (!SupportedHashingAlgorithms.Contains(hashingAlgorithmId))
			{
				throw new NotSupportedException(
					string.Format(ResourceStrings.NotSupportedException_CryptoConfigurationValue_ParseHashingAlgorithm_Format,
						hashingAlgorithmId));
			}

			return hashingAlgorithmId;
		}
	}
}
