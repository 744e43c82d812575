using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Cryptography;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net.Tls13
{
	/// <summary>Defines extension methods for <see cref="NamedGroup"/>.</summary>
	internal static class NamedGroupHelpers
	{
		/// <summary>
		/// Format string with one placeholder, which receives the display name of the group that
		/// has no entry in the property table.
		/// </summary>
		public const string NamedGroupNotSupported = "Named group is not supported ('{0}').";

		/// <summary>
		/// Filled once by the static constructor and never changed afterwards, so lookups from
		/// several threads need no locking.
		/// </summary>
		private static readonly Dictionary<NamedGroup, NamedGroupProperties> GroupProperties;

		static NamedGroupHelpers()
		{
			// Every group that key generation can handle must have an entry here; a group left out
			// makes NamedGroupProperties throw NotSupportedException.
			GroupProperties = new Dictionary<NamedGroup, NamedGroupProperties>
			{
				{ NamedGroup.Secp256R1, new NamedGroupProperties(AsymmetricKeyAlgorithmId.ECDH, new CurveName("secp256r1")) },
				{ NamedGroup.Secp384R1, new NamedGroupProperties(AsymmetricKeyAlgorithmId.ECDH, new CurveName("secp384r1")) },
				{ NamedGroup.Secp521R1, new NamedGroupProperties(AsymmetricKeyAlgorithmId.ECDH, new CurveName("secp521r1")) },
				{ NamedGroup.BrainpoolP256R1, new NamedGroupProperties(AsymmetricKeyAlgorithmId.ECDH, new CurveName("brainpoolp256r1")) },
				{ NamedGroup.BrainpoolP384R1, new NamedGroupProperties(AsymmetricKeyAlgorithmId.ECDH, new CurveName("brainpoolp384r1")) },
				{ NamedGroup.BrainpoolP512R1, new NamedGroupProperties(AsymmetricKeyAlgorithmId.ECDH, new CurveName("brainpoolp512r1")) },
				{ NamedGroup.X25519, new NamedGroupProperties(AsymmetricKeyAlgorithmId.ECDH, new CurveName("curve25519")) },
				{ NamedGroup.Ffdhe2048, new NamedGroupProperties(AsymmetricKeyAlgorithmId.DH, new KeySize(2048)) },
				{ NamedGroup.Ffdhe3072, new NamedGroupProperties(AsymmetricKeyAlgorithmId.DH, new KeySize(3072)) },
				{ NamedGroup.Ffdhe4096, new NamedGroupProperties(AsymmetricKeyAlgorithmId.DH, new KeySize(4096)) },
				{ NamedGroup.Ffdhe6144, new NamedGroupProperties(AsymmetricKeyAlgorithmId.DH, new KeySize(6144)) },
				{ NamedGroup.Ffdhe8192, new NamedGroupProperties(AsymmetricKeyAlgorithmId.DH, new KeySize(8192)) },
				{ NamedGroup.X25519MlKem768, new NamedGroupProperties(AsymmetricKeyAlgorithmId.ECDH, new CurveName("curve25519"), KemParameters.MlKem768) },
				{ NamedGroup.SecP256R1MlKem768, new NamedGroupProperties(AsymmetricKeyAlgorithmId.ECDH, new CurveName("secp256r1"), KemParameters.MlKem768) },
				{ NamedGroup.SecP384R1MlKem1024, new NamedGroupProperties(AsymmetricKeyAlgorithmId.ECDH, new CurveName("secp384r1"), KemParameters.MlKem1024) },
			};
		}

		/// <summary>Converts <paramref name="namedGroup"/> to <see cref="DiffieHellmanNamedGroup"/>.</summary>
		/// <param name="namedGroup">The group to convert.</param>
		/// <returns>The converted value, or <see cref="DiffieHellmanNamedGroup.None"/> if not a Diffie-Hellman named group.</returns>
		public static DiffieHellmanNamedGroup DiffieHellmanNamedGroup(this NamedGroup namedGroup)
		{
			// The cast assumes both enums share numeric codes, so a value that is not a DH code is
			// simply out of range instead of failing.
			DiffieHellmanNamedGroup dhGroup = (DiffieHellmanNamedGroup)namedGroup;

			// Only the contiguous Ffdhe2048..Ffdhe8192 range counts as finite-field; any other
			// code, including hybrids and curves, maps to None.
			if (dhGroup < Tls13.DiffieHellmanNamedGroup.Ffdhe2048 || dhGroup > Tls13.DiffieHellmanNamedGroup.Ffdhe8192)
			{
				dhGroup = Tls13.DiffieHellmanNamedGroup.None;
			}

			return dhGroup;
		}

		/// <summary>Gets the properties of <paramref name="namedGroup"/>.</summary>
		/// <param name="namedGroup">The group to look up.</param>
		/// <returns>The properties of the group.</returns>
		/// <exception cref="NotSupportedException"><paramref name="namedGroup"/> has no matching properties.</exception>
		public static NamedGroupProperties NamedGroupProperties(this NamedGroup namedGroup)
		{
			if (GroupProperties.TryGetValue(namedGroup, out var properties))
			{
				return properties;
			}

			throw new NotSupportedException(StringHelper.Format(NamedGroupNotSupported, NamedGroupNames.ToDisplayString(namedGroup)));
		}

		/// <summary>
		/// Filters <paramref name="namedGroups"/> to only contain groups with none of the <see cref="NamedGroup.ReservedMask"/> bits set.
		/// </summary>
		/// <param name="namedGroups">The groups to filter.</param>
		/// <returns>Filtered <paramref name="namedGroups"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="namedGroups"/> is <see langword="null"/>.</exception>
		public static IEnumerable<NamedGroup> WhereUnknown(this IEnumerable<NamedGroup> namedGroups)
		{
			if (namedGroups == null)
			{
				throw new ArgumentNullException(nameof(namedGroups));
			}

			// Keeps only groups with no ReservedMask bit set, so flagged values never reach
			// negotiation.
			return namedGroups.Where(namedGroup => (namedGroup & NamedGroup.ReservedMask) == 0);
		}
	}
}
