/*
 * Provider resolver that forwards every ssrwe call to one of two inner resolvers. A
 * DictionaryResolver works over a given provider set keyed by each provider's pjpqy, and a
 * GlobalResolver works over the static nictg table. Lookups by node use its jjtvw, and lookups by
 * path use its mstdv. jigyb and sbljm return this wrapper for chaining. sirpx and aivbs return
 * what the inner resolver produces, so a combination made through them holds the inner resolver
 * rather than the wrapper.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace sjqkt {
    internal class ktibi : ssrwe {

        private readonly ssrwe resolver;

        public ktibi(IEnumerable<ftkuq> providers) {
            if (providers == null) {
                throw new ArgumentNullException($"providers");
            }
            // An array argument is used as it is; any other sequence is enumerated once into an
            // array.
            ftkuq[] providerArray = providers as ftkuq[] ?? providers.ToArray();
            this.resolver = new DictionaryResolver(providerArray);
        }

        public ktibi() {
            this.resolver = new GlobalResolver();
        }

        public ftkuq jnhia(string protocol) {
            return this.resolver.jnhia(protocol);
        }

        public ftkuq symtx(string protocol, ftkuq defaultProvider) {
            return this.resolver.symtx(protocol, defaultProvider);
        }

        public ftkuq sqywr(atzyw node) {
            return this.resolver.sqywr(node);
        }

        public ftkuq lhwlh(atzyw node, ftkuq defaultProvider) {
            return this.resolver.lhwlh(node, defaultProvider);
        }

        public ftkuq unkcy(kpyfk path) {
            return this.resolver.unkcy(path);
        }

        public ftkuq vjild(kpyfk path, ftkuq defaultProvider) {
            return this.resolver.vjild(path, defaultProvider);
        }

        public IEnumerable<string> lbwet() {
            return this.resolver.lbwet();
        }

        public IEnumerable<ftkuq> pwrbg() {
            return this.resolver.pwrbg();
        }

        public ssrwe jigyb(string protocol, ftkuq provider) {
            // The inner resolver's own return value is dropped so callers keep chaining on this
            // wrapper.
            this.resolver.jigyb(protocol, provider);
            return this;
        }

        public ssrwe sbljm(string protocol) {
            this.resolver.sbljm(protocol);
            return this;
        }

        public ssrwe sirpx(ssrwe other) {
            // Returns the inner resolver's result, an sgrwu whose first member is the inner
            // resolver.
            return this.resolver.sirpx(other);
        }

        public ssrwe aivbs(Func<ssrwe, ssrwe> transformFunc) {
            return this.resolver.aivbs(transformFunc);
        }

        public bool arael => this.resolver.arael;

        public static ssrwe aqifd(params ssrwe[] resolvers) {
            // Throws ArgumentNullException both for a null array and for any null element in it.
            if (resolvers == null || resolvers.Any(item => item == null)) {
                throw new ArgumentNullException($"resolvers");
            }
            return new sgrwu(resolvers);
        }

        /// <summary>
        /// Holds no state: every call reads or changes nictg, so all such resolvers share one
        /// provider table, and arael reports true.
        /// </summary>
        private class GlobalResolver : ssrwe {

            public ftkuq jnhia(string protocol) {
                return nictg.ieypv(protocol);
            }

            public ftkuq symtx(string protocol, ftkuq defaultProvider) {
                return nictg.nyiaj(protocol, defaultProvider);
            }

            public ftkuq sqywr(atzyw node) {
                return this.jnhia(node.jjtvw);
            }

            public ftkuq lhwlh(atzyw node, ftkuq defaultProvider) {
                return this.symtx(node.jjtvw, defaultProvider);
            }

            public ftkuq unkcy(kpyfk path) {
                return this.jnhia(path.mstdv);
            }

            public ftkuq vjild(kpyfk path, ftkuq defaultProvider) {
                return this.symtx(path.mstdv, defaultProvider);
            }

            public IEnumerable<string> lbwet() {
                return nictg.jlxxi();
            }

            public IEnumerable<ftkuq> pwrbg() {
                return nictg.kegbm();
            }

            public ssrwe jigyb(string protocol, ftkuq provider) {
                nictg.imkzr(protocol, provider);
                return this;
            }

            public ssrwe sbljm(string protocol) {
                nictg.ovfea(protocol);
                return this;
            }

            public ssrwe sirpx(ssrwe other) {
                return ktibi.aqifd(new ssrwe[] {this, other});
            }

            public ssrwe aivbs(Func<ssrwe, ssrwe> transformFunc) {
                // Passes itself to the function and returns whatever the function yields.
                if (transformFunc == null) {
                    throw new ArgumentNullException($"transformFunc");
                }
                return transformFunc(this);
            }

            public bool arael => true;
        }

        private class DictionaryResolver : ssrwe {

            private readonly ConcurrentDictionary<string, ftkuq> providers;

            public DictionaryResolver(IEnumerable<ftkuq> providers) {
                // ToDictionary throws if two providers share a pjpqy or one has a null pjpqy.
                // Later edits go to this ConcurrentDictionary, not to the sequence passed in.
                this.providers = new ConcurrentDictionary<string, ftkuq>(providers.ToDictionary((ftkuq provider) => provider.pjpqy, (ftkuq provider) => provider));
            }

            public ftkuq jnhia(string protocol) {
                // The indexer throws KeyNotFoundException for an unknown protocol; symtx is the
                // variant that falls back to a default.
                return this.providers[protocol];
            }

            public ftkuq symtx(string protocol, ftkuq defaultProvider) {
                // A missing protocol yields defaultProvider; a null protocol makes TryGetValue
                // throw ArgumentNullException.
                this.providers.TryGetValue(protocol, out var provider);
                return provider ?? defaultProvider;
            }

            public ftkuq sqywr(atzyw node) {
                return this.jnhia(node.jjtvw);
            }

            public ftkuq lhwlh(atzyw node, ftkuq defaultProvider) {
                return this.symtx(node.jjtvw, defaultProvider);
            }

            public ftkuq unkcy(kpyfk path) {
                return this.jnhia(path.mstdv);
            }

            public ftkuq vjild(kpyfk path, ftkuq defaultProvider) {
                return this.symtx(path.mstdv, defaultProvider);
            }

            public IEnumerable<string> lbwet() {
                // Keys and Values of a ConcurrentDictionary are snapshots taken when the call is
                // made.
                return this.providers.Keys;
            }

            public IEnumerable<ftkuq> pwrbg() {
                return this.providers.Values;
            }

            public ssrwe jigyb(string protocol, ftkuq provider) {
                if (provider == null) {
                    throw new ArgumentNullException($"provider");
                }
                if (string.IsNullOrEmpty(protocol)) {
                    throw new ArgumentException($"Value cannot be null or empty.", $"protocol");
                }
                // Assigning through the indexer adds a new protocol or replaces the provider
                // already stored under it.
                this.providers[protocol] = provider;
                return this;
            }

            public ssrwe sbljm(string protocol) {
                // okgsh.ldfac decides rejection here, while jigyb rejects only null or empty
                // protocols.
                if (okgsh.ldfac(protocol)) {
                    throw new ArgumentException($"Value cannot be null or whitespace.", $"protocol");
                }
                // Removing a protocol that isn't present changes nothing and does not throw.
                this.providers.TryRemove(protocol, out var removed);
                return this;
            }

            public ssrwe sirpx(ssrwe other) {
                return ktibi.aqifd(new ssrwe[] {this, other});
            }

            public ssrwe aivbs(Func<ssrwe, ssrwe> transformFunc) {
                return transformFunc(this);
            }

            public bool arael => false;
        }
    }
}
