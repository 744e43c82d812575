/*
 * Turns the enabled TLS versions of TlsParameters into an ordered list. First come the
 * VersionsPreference entries that are enabled, in their given order, then any remaining enabled
 * versions from TLS 1.3 down to TLS 1.0. The first version found is held in a single value, and a
 * pooled list is built only once a second one appears, so the result is empty, a single version or
 * the whole list.
 */
namespace TlsCore {
	using Rebex.Net;

	/// <summary>
	/// Extensions of the <see cref="TlsParameters"/> type.
	/// </summary>
	internal static class TlsParametersExtensions
	{
		/// <summary>
		/// Gets supported protocol versions from a given <see cref="TlsParameters"/> instance in an ordering preference.
		/// </summary>
		/// <param name="tlsParameters">The parameters to get the protocol versions from.</param>
		/// <returns>The preference ordered list of supported protocol versions.</returns>
		public static ReadOnlyArray<SupportedTlsVersion> GetSupportedVersions(this TlsParameters tlsParameters)
		{
			var enabledVersions = tlsParameters.GetEnabledVersions();
			var otherSupportedVersions = default(PooledListBuilder<SupportedTlsVersion, ValueList<SupportedTlsVersion>>);
			SupportedTlsVersion firstVersion = SupportedTlsVersion.None;
			var versionsPreference = tlsParameters.VersionsPreference;

			if (versionsPreference != null && versionsPreference.Length > 0)
			{
				foreach (TlsVersion currentTlsVersion in versionsPreference)
				{
					if (currentTlsVersion == TlsVersion.SSL30)
					{
						continue;
					}
					// Each taken version is cleared from the mask so the descending pass below
					// does not add it again. For example, with TLS 1.2 and 1.3 enabled and a
					// preference of [TLS12], the result is [Tls12, Tls13].
					if ((enabledVersions & currentTlsVersion) == currentTlsVersion)
					{
						enabledVersions = enabledVersions & ~currentTlsVersion;
						ToSupportedVersionIfNotNone(ref firstVersion, ref otherSupportedVersions, currentTlsVersion);
					}
				}
			}

			if (enabledVersions != TlsVersion.None)
			{
				var nextTlsVersion = TlsVersion.TLS13;

				if ((enabledVersions & nextTlsVersion) != 0)
				{
					ToSupportedVersionIfNotNone(ref firstVersion, ref otherSupportedVersions, nextTlsVersion);
				}

				nextTlsVersion = TlsVersion.TLS12;
				if ((enabledVersions & nextTlsVersion) != 0)
				{
					ToSupportedVersionIfNotNone(ref firstVersion, ref otherSupportedVersions, nextTlsVersion);
				}

				nextTlsVersion = TlsVersion.TLS11;
				if ((enabledVersions & nextTlsVersion) != 0)
				{
					ToSupportedVersionIfNotNone(ref firstVersion, ref otherSupportedVersions, nextTlsVersion);
				}

				nextTlsVersion = TlsVersion.TLS10;
				if ((enabledVersions & nextTlsVersion) != 0)
				{
					ToSupportedVersionIfNotNone(ref firstVersion, ref otherSupportedVersions, nextTlsVersion);
				}

				// Reached when enabled bits remain but none of them is one of the four versions
				// above, and no preference entry matched.
				if (otherSupportedVersions.IsDefaultOrEmpty && (ushort)firstVersion == 0)
				{
					return ReadOnlyArrayFactory.Empty<SupportedTlsVersion>();
				}
			}

			var supportedVersions = ReturnCompositeOrMostPreferred(ref otherSupportedVersions, firstVersion);
			// The builder is created lazily, so only a list that was actually allocated is
			// returned to the pool.
			if (PoolingSettings.IsPoolingEnabled && !otherSupportedVersions.IsDefaultOrEmpty)
			{
				otherSupportedVersions.Free();
			}

			return supportedVersions;
		}

		private static ReadOnlyArray<SupportedTlsVersion> ReturnCompositeOrMostPreferred(
			ref PooledListBuilder<SupportedTlsVersion, ValueList<SupportedTlsVersion>> compositeSupportedVersion, SupportedTlsVersion mostPreferredVersion)
		{
			if (compositeSupportedVersion.IsDefaultOrEmpty && (ushort)mostPreferredVersion == 0)
			{
				return ReadOnlyArrayFactory.Empty<SupportedTlsVersion>();
			}

			if (compositeSupportedVersion.IsDefaultOrEmpty)
			{
				return (ReadOnlyArray<SupportedTlsVersion>)mostPreferredVersion;
			}

			return (ReadOnlyArray<SupportedTlsVersion>)compositeSupportedVersion.ToReadOnlyArray();
		}

		private static void ToSupportedVersionIfNotNone(
			ref SupportedTlsVersion currentMostPreferred, ref PooledListBuilder<SupportedTlsVersion, ValueList<SupportedTlsVersion>> compositeVersion, TlsVersion tlsVersion)
		{
			// A zero value means no version has been taken yet. The second version starts a list
			// of capacity 8, which first receives the held version.
			if ((ushort)currentMostPreferred == 0)
			{
				currentMostPreferred = tlsVersion.ToSupportedVersion();
			}
			else
			{
				if (compositeVersion.IsDefaultOrEmpty)
				{
					compositeVersion = PooledListBuilderFactory.Create<SupportedTlsVersion>(8);
					compositeVersion.Add(currentMostPreferred);
				}
				compositeVersion.Add(tlsVersion.ToSupportedVersion());
			}
		}
	}
}
