/*
 * Combines several resolvers into one, mapping each protocol to a factory. The constructor picks
 * the first resolver whose arael is true as a catch-all, and collects every protocol and factory
 * that the other resolvers offer. It reports protocols whose resolvers disagree on the factory.
 * Lookups by protocol, node or path first try the collected factories and then fall back to the
 * catch-all. The derive and combine methods build new instances and leave this one unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace sjqkt {
    internal class sgrwu : ssrwe {

        public const string kriag =
            "Could not merge providers. Found {0} different providers for protocol '{1}'.";
        private const int DuplicateThreshold = 1;
        private readonly Boolean hasCatchAll;
        private readonly ILookup<String, ftkuq> factoriesByProtocol;
        private readonly IEnumerable<ssrwe> resolvers;
        private readonly ssrwe catchAllResolver;

        public sgrwu(IEnumerable<ssrwe> resolvers) {
            this.resolvers = resolvers;

            if (resolvers == null) {
                throw new ArgumentNullException(nameof(resolvers));
            }

            // Only the first catch-all is kept; its protocols are not gathered into the entries
            // below.
            catchAllResolver = resolvers.FirstOrDefault(resolver => resolver.arael);
            hasCatchAll = catchAllResolver != null;

            var entries = (from provider in resolvers
                where !provider.arael
                from protocol in provider.lbwet()
                select new { Protocol = protocol, Provider = provider }
            ).ToArray();

            // For each protocol offered more than once, the aggregate tracks the last factory and
            // whether all factories so far were equal. Two resolvers returning the same factory
            // for "ftp" pass, while two different factories flag the group.
            var duplicates = entries.GroupBy(entry => entry.Protocol)
                .Where(group => group.Count() > 1 && group.Aggregate(
                    new babac<ftkuq, bool>(null, true),
                    (state, entry) => {
                        if (!state.qqasv)
                            return state;

                        var factory = entry.Provider.jnhia(entry.Protocol);
                        return new babac<ftkuq, bool>(factory, state.ikauc == null || factory == state.ikauc);
                    },
                    state => !state.qqasv))
                .ToArray();

            if (duplicates.Any()) {
                var firstDuplicate = duplicates.First();
                // Only the first conflicting group is passed, along with its entry count and
                // protocol, to okgsh.ilohu.
                okgsh.ilohu(kriag, firstDuplicate.Count(), firstDuplicate.Key);
            }

            // Distinct compares anonymous objects by value, so one factory offered twice for a
            // protocol is kept once.
            var factories = entries.Select(entry => new { Protocol = entry.Protocol, Factory = entry.Provider.jnhia(entry.Protocol) })
                .Distinct();

            factoriesByProtocol = factories.ToLookup(entry => entry.Protocol, entry => entry.Factory);
        }

        #region IStorageResolver Members

        public Boolean arael => hasCatchAll;

        public ftkuq jnhia(String protocol) {
            // The lookup indexer yields an empty sequence for an unknown protocol, so the result
            // is then null and the catch-all is consulted.
            var result = factoriesByProtocol[protocol].FirstOrDefault();

            if (result == null && arael) {
                result = catchAllResolver.symtx(protocol, null);
            }

            return result;
        }

        public ftkuq symtx(String protocol, ftkuq defaultFactory) {
            return jnhia(protocol) ?? defaultFactory;
        }

        public ftkuq sqywr(atzyw node) {
            var result = factoriesByProtocol[node.jjtvw].FirstOrDefault();

            if (result == null && arael) {
                result = catchAllResolver.symtx(node.jjtvw, null);
            }

            return result;
        }

        public ftkuq lhwlh(atzyw node, ftkuq defaultFactory) {
            return sqywr(node) ?? defaultFactory;
        }

        public ftkuq unkcy(kpyfk path) {
            var result = factoriesByProtocol[path.mstdv].FirstOrDefault();

            if (result == null && arael) {
                result = catchAllResolver.symtx(path.mstdv, null);
            }

            return result;
        }

        public ftkuq vjild(kpyfk path, ftkuq defaultFactory) {
            return unkcy(path) ?? defaultFactory;
        }

        public IEnumerable<String> lbwet() {
            var protocols = factoriesByProtocol.Select(group => group.Key);

            if (arael) {
                // Union also drops protocols listed by both this resolver and the catch-all.
                protocols = protocols.Union(catchAllResolver.lbwet());
            }

            return protocols.ToArray();
        }

        public IEnumerable<ftkuq> pwrbg() {
            var allFactories = factoriesByProtocol.SelectMany(group => group);

            if (arael) {
                allFactories = allFactories.Union(catchAllResolver.pwrbg());
            }

            return allFactories.ToArray();
        }

        public ssrwe jigyb(String protocol, ftkuq factory) {
            // The protocol argument is not used; the new resolver comes before the existing ones,
            // and the duplicate check runs again in the new constructor.
            return new sgrwu(resolvers.Prepend(new ktibi(new ftkuq[] { factory })));
        }

        public ssrwe sbljm(String argument) {
            // Each resolver derives its own counterpart, and the results form a new composite.
            var derived = from provider in resolvers select provider.sbljm(argument);
            var derivedArray = derived.ToArray();
            return new sgrwu(derivedArray);
        }

        public ssrwe sirpx(ssrwe other) {
            return ktibi.aqifd(new ssrwe[] { this, other });
        }

        public ssrwe aivbs(Func<ssrwe, ssrwe> transform) {
            return transform(this);
        }
        #endregion
    }
}
