/*
 * Finds the certificate chain for a certificate identifier, which names a certificate either by
 * issuer and serial number or by key identifier. dbpvr builds a finder that searches a list of
 * chains supplied by the caller and falls back to pdlwk when nothing matches. pdlwk searches the
 * store passed to nishi and then three system stores, while usgdl searches only that passed store.
 * A store lookup uses the first matching certificate and builds its chain through
 * bwumw.dyyjd().tajcr, also passing the caller's store.
 */
using System.Security.Cryptography;
using tzguv;

namespace tzguv
{
    /// <summary>
    /// The private constructor prevents instances, so only the static members are usable.
    /// </summary>
    public abstract class sjxpy
    {
        private sjxpy()
        {
        }

        public static opmxf dbpvr(params fokqi[] p0)
        {
            return new ChainListFinder(p0);
        }

        public static readonly opmxf pdlwk = new StoreFinder(false);
        /// <summary>
        /// Passing true makes nishi return null as soon as the caller's store has no match.
        /// </summary>
        internal static readonly opmxf usgdl = new StoreFinder(true);

        private class ChainListFinder : opmxf
        {
            private readonly fokqi[] chains;

            public ChainListFinder(fokqi[] p0)
            {
                chains = p0;
            }

            /// <summary>
            /// Checks every certificate of every chain in order, not only the first certificate.
            /// The first match returns the whole chain that contains it.
            /// </summary>
            public fokqi nishi(zviuo p0, vskma p1)
            {
                if (chains != null)
                {
                    for (int chainIndex = 0; chainIndex < chains.Length; chainIndex++)
                    {
                        for (int certIndex = 0; certIndex < chains[chainIndex].xikrh; certIndex++)
                        {
                            // An identifier of any kind other than vagqd or dyjfp matches nothing
                            // here and goes on to the fallback.
                            switch (p0.wtqqn)
                            {
                                case uajlz.vagqd:
                                    // Issuer names are compared by their string form, and serial
                                    // numbers with ijatk.ufkix.
                                    if (p0.ztdlh.ToString() == chains[chainIndex][certIndex].heayh().ToString() && ijatk.ufkix(p0.qlkfg, chains[chainIndex][certIndex].akaxk()))
                                        return chains[chainIndex];
                                    break;

                                case uajlz.dyjfp:
                                    byte[] certKeyId = chains[chainIndex][certIndex].zulcv();
                                    byte[] wantedKeyId = p0.wmyfx;

                                    // check SubjectKeyIdentifier

                                    if (ijatk.ufkix(wantedKeyId, certKeyId))
                                        return chains[chainIndex];

                                    // The hash comparisons run only for a certificate with no
                                    // subject key identifier; a certificate whose identifier
                                    // differs is not hashed.
                                    if (certKeyId == null)
                                    {
                                        // if SKI is unavailable, compare certificate hashes

                                        innwl hasher = new innwl(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1);

                                        // check SHA1 fingerprint of entire encoded certificate

                                        certKeyId = hasher.zeyag(chains[chainIndex][certIndex].cluop());
                                        if (ijatk.ufkix(wantedKeyId, certKeyId))
                                            return chains[chainIndex];

                                        // check SHA1 fingerprint of X.509 certificate without leading/trailing SEQUENCE

                                        atias reader = new atias(chains[chainIndex][certIndex].kcrgf(false, true));
                                        certKeyId = hasher.zeyag(reader.ssorz());
                                        if (ijatk.ufkix(wantedKeyId, certKeyId))
                                            return chains[chainIndex];
                                    }
                                    break;
                            }
                        }
                    }
                }

                // Also reached when chains is null or empty, so the store search with p1 always
                // runs when the list gives no match.
                return pdlwk.nishi(p0, p1);
            }
        }

        private class StoreFinder : opmxf
        {
            private readonly bool skipSystemStores;

            public StoreFinder(bool p0)
            {
                skipSystemStores = p0;
            }

            /// <summary>
            /// p1 is searched first when it is given, and it is passed to chain building for every
            /// store searched, including the system stores.
            /// </summary>
            public fokqi nishi(zviuo p0, vskma p1)
            {
                if (p1 != null)
                {
                    fokqi found = FindInStore(p1, p0, p1);
                    if (found != null)
                        return found;
                }

                if (skipSystemStores)
                    return null;

                // The system stores are tried in this fixed order. A store is opened only when
                // vskma.kaoza returns true for its name, and each opened store is disposed after
                // its search.
                nnjci[] storeNames = new nnjci[] { nnjci.aycol, nnjci.urmwp, nnjci.npnag };

                for (int storeIndex = 0; storeIndex < storeNames.Length; storeIndex++)
                {
                    if (vskma.kaoza(storeNames[storeIndex]))
                    {
                        using (vskma store = new vskma(storeNames[storeIndex]))
                        {
                            fokqi chain = FindInStore(store, p0, p1);
                            if (chain != null)
                                return chain;
                        }
                    }
                }

                return null;
            }

            private static fokqi FindInStore(vskma p0, zviuo p1, vskma p2)
            {
                bffmj issuer = p1.ztdlh;
                byte[] serialNumber = p1.qlkfg;
                byte[] keyId = p1.wmyfx;

                nlvws[] certificates;

                // Any kind other than vagqd uses the key-identifier lookup here, unlike
                // ChainListFinder, where other kinds match nothing.
                if (p1.wtqqn == uajlz.vagqd)
                    certificates = p0.xgbzt(issuer, serialNumber, qsupr.morkk);
                else
                    certificates = p0.upjrx(ehegl.yfvgs, keyId, qsupr.morkk);

                if (certificates.Length == 0)
                    return null;

                // When several certificates match, only the first is used to build the chain.
                return bwumw.dyyjd().tajcr(certificates[0], p2);
            }
        }

    }

}
