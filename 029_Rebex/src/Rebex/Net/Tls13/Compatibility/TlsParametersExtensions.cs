/*
 * Reads protocol version settings from TlsParameters. IsAllowedTlsVersion tests for overlapping
 * version flags. GetProtocolVersions builds the ordered list of versions to offer, keeping a
 * single version in a plain variable and switching to a pooled list only when a second one
 * appears.
 */
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
namespace Rebex.Net.Tls13.Compatibility
{
	internal static class TlsParametersExtensions
	{
		
		public static bool IsAllowedTlsVersion(this TlsParameters tlsParameters, TlsVersion tlsVersion)
		{
			// True when any requested flag is enabled, not all of them. For example, asking for
			// TLS12|TLS13 with only TLS12 enabled returns true.
			return (tlsParameters.GetVersion() & tlsVersion) != 0;
		}

		
		public static OneItemOrArray<ProtocolVersion> GetProtocolVersions(this TlsParameters parameters)
		{
			TlsVersion tlsVersion = parameters.GetVersion();
			LightList<ProtocolVersion, ArrayPoolSharedStorageAllocator<ProtocolVersion>> versions = default(LightList<ProtocolVersion, ArrayPoolSharedStorageAllocator<ProtocolVersion>>);
			ProtocolVersion firstAndOnlyOneProtocolVersion = ProtocolVersion.Invalid;
			TlsVersion[] preferredTlsOrderInSupportedVersionsExtension = parameters.PreferredTlsOrderInSupportedVersionsExtension;
			if (preferredTlsOrderInSupportedVersionsExtension != null && preferredTlsOrderInSupportedVersionsExtension.Length != 0)
			{
				TlsVersion[] array = preferredTlsOrderInSupportedVersionsExtension;
				foreach (TlsVersion tlsVersion2 in array)
				{
					// A preferred version is taken only if all its flags are enabled and it is not
					// SSL30. Its flags are then cleared, so a repeat in the preferred list, or the
					// fixed order below, cannot add it twice.
					if (tlsVersion2 != TlsVersion.SSL30 && (tlsVersion & tlsVersion2) == tlsVersion2)
					{
						tlsVersion &= ~tlsVersion2;
						tryAddProtocolVersion(ref firstAndOnlyOneProtocolVersion, ref versions, tlsVersion2);
					}
				}
			}
			// Versions still enabled are added newest first. For example, with TLS10|TLS12|TLS13
			// enabled and a preferred order of [TLS12], the result is Tls12, Tls13, Tls10.
			if (tlsVersion != TlsVersion.None)
			{
				if ((tlsVersion & TlsVersion.TLS13) != 0)
				{
					tryAddProtocolVersion(ref firstAndOnlyOneProtocolVersion, ref versions, TlsVersion.TLS13);
				}
				if ((tlsVersion & TlsVersion.TLS12) != 0)
				{
					tryAddProtocolVersion(ref firstAndOnlyOneProtocolVersion, ref versions, TlsVersion.TLS12);
				}
				if ((tlsVersion & TlsVersion.TLS11) != 0)
				{
					tryAddProtocolVersion(ref firstAndOnlyOneProtocolVersion, ref versions, TlsVersion.TLS11);
				}
				if ((tlsVersion & TlsVersion.TLS10) != 0)
				{
					tryAddProtocolVersion(ref firstAndOnlyOneProtocolVersion, ref versions, TlsVersion.TLS10);
				}
				// An empty result is returned when flags remain but nothing was added, such as
				// when only SSL30 is enabled.
				if (versions.IsUninitialized && firstAndOnlyOneProtocolVersion == ProtocolVersion.Invalid)
				{
					return OneItemOrArray.Empty<ProtocolVersion>();
				}
			}
			OneItemOrArray<ProtocolVersion> result = wrapSelectedProtocolVersions(ref versions, firstAndOnlyOneProtocolVersion);
			// Pooled storage is released only after wrapSelectedProtocolVersions has copied the
			// list to an array, and only when pooling is toggled on.
			if (Tls13FeatureToggles.UsePooledResources && !versions.IsUninitialized)
			{
				versions.TryReleaseInnerSpan();
			}
			return result;
		}

		
		private static OneItemOrArray<ProtocolVersion> wrapSelectedProtocolVersions(ref LightList<ProtocolVersion, ArrayPoolSharedStorageAllocator<ProtocolVersion>> versions, ProtocolVersion firstAndOnlyOneProtocolVersion)
		{
			if (versions.IsUninitialized && firstAndOnlyOneProtocolVersion == ProtocolVersion.Invalid)
			{
				return OneItemOrArray.Empty<ProtocolVersion>();
			}
			if (!versions.IsUninitialized)
			{
				return versions.ToArray();
			}
			return firstAndOnlyOneProtocolVersion;
		}

		
		/// <summary>
		/// The first version is stored without allocating. On the second, a list of capacity 8 is
		/// created and seeded with the first version, then the new one is appended.
		/// </summary>
		private static void tryAddProtocolVersion(ref ProtocolVersion firstAndOnlyOneProtocolVersion, ref LightList<ProtocolVersion, ArrayPoolSharedStorageAllocator<ProtocolVersion>> versions, TlsVersion tlsVersion)
		{
			if (firstAndOnlyOneProtocolVersion == ProtocolVersion.Invalid)
			{
				firstAndOnlyOneProtocolVersion = tlsVersion.ToTlsProtocolVersion();
				return;
			}
			if (versions.IsUninitialized)
			{
				versions = LightListFactory.CreateLegacyLightList<ProtocolVersion>(8);
				versions.Add(firstAndOnlyOneProtocolVersion);
			}
			versions.Add(tlsVersion.ToTlsProtocolVersion());
		}
	}
}
