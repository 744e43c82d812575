/*
 * Builds the agoon<wqcdh> version set from TlsParameters. Selected versions listed in
 * parameters.xizii come first, in that list's order, followed by the other selected versions from
 * TLS13 down to TLS10. AddVersion holds the first version in a single value and creates a
 * collection only when a second version arrives. CreateCollection turns whichever form was used
 * into the result.
 */
using System.Runtime.CompilerServices;

namespace Rebex.Net.Tls13.Compatibility
{
    internal static class lkpjn
    {
        public static agoon<wqcdh> vzdsm(this TlsParameters parameters)
        {
            TlsVersion selectedVersions = parameters.ojcft();
            jufyn<wqcdh, bxire<wqcdh>> unknownVersions = default;
            wqcdh minorVersion = wqcdh.nkwxj;

            // Each xizii entry other than SSL30 whose bits are all in the mask is cleared from it
            // and added. A repeated entry therefore fails the check the second time, and no
            // version is added twice below. An entry that uuwcj cannot map throws inside
            // AddVersion.
            bool hasDisabledOrUnknownVersions = parameters.xizii is { Length: > 0 };
            if (hasDisabledOrUnknownVersions)
            {
                foreach (TlsVersion version in parameters.xizii)
                {
                    if (version is not TlsVersion.SSL30 && (selectedVersions & version) == version)
                    {
                        selectedVersions &= ~version;
                        AddVersion(ref minorVersion, ref unknownVersions, version);
                    }
                }
            }

            // Add the remaining selected versions
            if (selectedVersions != TlsVersion.None)
            {
                // The checks run from highest to lowest, so a mask left with TLS12 and TLS10 adds
                // TLS12 before TLS10.
                if ((selectedVersions & TlsVersion.TLS13) != 0)
                {
                    AddVersion(ref minorVersion, ref unknownVersions, TlsVersion.TLS13);
                }
                if ((selectedVersions & TlsVersion.TLS12) != 0)
                {
                    AddVersion(ref minorVersion, ref unknownVersions, TlsVersion.TLS12);
                }
                if ((selectedVersions & TlsVersion.TLS11) != 0)
                {
                    AddVersion(ref minorVersion, ref unknownVersions, TlsVersion.TLS11);
                }
                if ((selectedVersions & TlsVersion.TLS10) != 0)
                {
                    AddVersion(ref minorVersion, ref unknownVersions, TlsVersion.TLS10);
                }

                // If we got no versions at all, we need to return empty collection, not None
                if (unknownVersions.wmpcj && minorVersion == wqcdh.nkwxj)
                {
                    // Reached when the mask holds none of TLS10 to TLS13, for example SSL30 alone.
                    return ldpxn.igotl<wqcdh>();
                }
            }

            // With an empty mask and nothing taken from xizii, CreateCollection returns the same
            // empty ldpxn.igotl result.
            agoon<wqcdh> result = CreateCollection(ref unknownVersions, minorVersion);

            // When rjauo.pxdyx holds and a collection was created, hjspi is called on it after the
            // result has been taken from it.
            if (rjauo.pxdyx && !unknownVersions.wmpcj)
            {
                unknownVersions.hjspi();
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static agoon<wqcdh> CreateCollection(ref jufyn<wqcdh, bxire<wqcdh>> unknownVersions, wqcdh minorVersion)
        {
            if (unknownVersions.wmpcj && minorVersion == wqcdh.nkwxj)
            {
                return ldpxn.igotl<wqcdh>();
            }

            if (!unknownVersions.wmpcj)
            {
                return (agoon<wqcdh>)unknownVersions.rxqdm();
            }

            return (agoon<wqcdh>)minorVersion;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void AddVersion(ref wqcdh minorVersion, ref jufyn<wqcdh, bxire<wqcdh>> collection, TlsVersion version)
        {
            if (minorVersion == wqcdh.nkwxj)
            {
                minorVersion = version.uuwcj();
                return;
            }

            if (collection.wmpcj)
            {
                collection = ucsqt.lileo<wqcdh>(8);
                collection.lscls(minorVersion);
            }

            collection.lscls(version.uuwcj());
        }
    }
}
