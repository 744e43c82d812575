/*
 * Wraps one of two private resolvers: a fixed table built from a list of providers, or a view of
 * the gnslu registry, which the parameterless constructor creates. Every query is forwarded to the
 * inner resolver. lnnxy and xrroq change the inner resolver and return the wrapper. hizgs and
 * ypbzr return whatever the inner resolver produces, so their results hold the inner object rather
 * than the wrapper. The static mqlcx merges resolvers into a dwrfs.
 */
namespace vfowy
{
    using System;
    using System.Linq;
    using System.Collections.Concurrent;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a collection <see cref="hwukj"/> implementations.
    /// </summary>
    internal class tzcan : hwukj
    {
        /// <summary>
        /// Either a ProviderTable or a GlobalResolver, fixed at construction.
        /// </summary>
        private readonly hwukj inner;

        /// <summary>
        /// Initializes a new instance of <see cref="tzcan"/> class.
        /// </summary>
        /// <param name="providers">Collection of providers to be aggregated.</param>
        public tzcan(IEnumerable<octna> providers)
        {
            if (providers == null)
            {
                throw new ArgumentNullException(nameof(providers));
            }

            // Uses an array as it is; any other sequence is enumerated once before the table is
            // built.
            var providerArray = providers as octna[] ?? providers.ToArray();
            this.inner = new ProviderTable(providerArray);
        }

        public tzcan()
        {
            this.inner = new GlobalResolver();
        }

        public octna nrzlz(string protocol)
        {
            return this.inner.nrzlz(protocol);
        }

        public octna ylssb(string protocol, octna defaultProvider)
        {
            return this.inner.ylssb(protocol, defaultProvider);
        }

        public octna iasuy(poybq item)
        {
            return this.inner.iasuy(item);
        }

        public octna fnkun(poybq item, octna defaultProvider)
        {
            return this.inner.fnkun(item, defaultProvider);
        }

        public octna uocym(jdgdh path)
        {
            return this.inner.uocym(path);
        }

        public octna imjqe(jdgdh path, octna defaultProvider)
        {
            return this.inner.imjqe(path, defaultProvider);
        }

        public IEnumerable<string> mmtjd()
        {
            return this.inner.mmtjd();
        }

        public IEnumerable<octna> fouxb()
        {
            return this.inner.fouxb();
        }

        public hwukj lnnxy(string protocol, octna provider)
        {
            // The inner resolver's return value is ignored; the change is made to the inner
            // resolver and this wrapper is returned for chaining.
            this.inner.lnnxy(protocol, provider);
            return this;
        }

        public hwukj xrroq(string protocol)
        {
            this.inner.xrroq(protocol);
            return this;
        }

        public hwukj hizgs(hwukj other)
        {
            // The merged result holds the inner resolver, not this wrapper.
            return this.inner.hizgs(other);
        }

        public hwukj ypbzr(Func<hwukj, hwukj> transform)
        {
            return this.inner.ypbzr(transform);
        }

        public bool vttum
        {
            get
            {
                return this.inner.vttum;
            }
        }

        //
        // helpers
        //

        public static hwukj mqlcx(params hwukj[] resolvers)
        {
            // Every entry must be non-null, because dwrfs reads vttum on each one.
            if (resolvers == null || resolvers.Any(resolver => resolver == null))
            {
                throw new ArgumentNullException(nameof(resolvers));
            }

            return new dwrfs(resolvers);
        }

        //
        // Private classes
        //

        /// <summary>
        /// Resolves providers using the global provider registry.
        /// </summary>
        private class GlobalResolver : hwukj
        {
            /// <summary>
            /// Every member goes to static members of gnslu, so instances hold no state of their
            /// own.
            /// </summary>
            public octna nrzlz(string protocol)
            {
                return gnslu.fjbmy(protocol);
            }

            public octna ylssb(string protocol, octna defaultProvider)
            {
                return gnslu.hemje(protocol, defaultProvider);
            }

            public octna iasuy(poybq item)
            {
                // Items resolve by their minrz protocol string; paths resolve by bulqe.
                return this.nrzlz(item.minrz);
            }

            public octna fnkun(poybq item, octna defaultProvider)
            {
                return this.ylssb(item.minrz, defaultProvider);
            }

            public octna uocym(jdgdh path)
            {
                return this.nrzlz(path.bulqe);
            }

            public octna imjqe(jdgdh path, octna defaultProvider)
            {
                return this.ylssb(path.bulqe, defaultProvider);
            }

            public IEnumerable<string> mmtjd()
            {
                return gnslu.ewmoz();
            }

            public IEnumerable<octna> fouxb()
            {
                return gnslu.fzgep();
            }

            public hwukj lnnxy(string protocol, octna provider)
            {
                gnslu.bigsg(protocol, provider);
                return this;
            }

            public hwukj xrroq(string protocol)
            {
                gnslu.vjlcj(protocol);
                return this;
            }

            public hwukj hizgs(hwukj other)
            {
                // dwrfs takes the first resolver with vttum set as its fallback, so in this pair
                // the registry becomes the fallback.
                return tzcan.mqlcx(this, other);
            }

            public hwukj ypbzr(Func<hwukj, hwukj> transform)
            {
                if (transform == null)
                {
                    throw new ArgumentNullException(nameof(transform));
                }

                return transform(this);
            }

            public bool vttum
            {
                get
                {
                    // Always true, so dwrfs treats the registry as the resolver of last resort.
                    return true;
                }
            }
        }

        /// <summary>
        /// Provides a table of providers.
        /// </summary>
        private class ProviderTable : hwukj
        {
            /// <summary>
            /// Keyed by each provider's mpqds; a concurrent dictionary, so lnnxy and xrroq may run
            /// while other threads look up providers.
            /// </summary>
            private readonly ConcurrentDictionary<string, octna> providersByProtocol;

            public ProviderTable(IEnumerable<octna> providers)
            {
                // ToDictionary throws ArgumentException when two providers share an mpqds, so the
                // table never starts with two providers for one key.
                this.providersByProtocol = new ConcurrentDictionary<string, octna>(providers.ToDictionary(provider => provider.mpqds, provider => provider));
            }

            public octna nrzlz(string protocol)
            {
                // The indexer throws KeyNotFoundException for an unknown protocol; ylssb is the
                // variant that returns a default instead.
                return this.providersByProtocol[protocol];
            }

            public octna ylssb(string protocol, octna defaultProvider)
            {
                octna provider;
                // A missing key leaves provider null, so the default is returned; a stored
                // provider takes precedence over the default.
                this.providersByProtocol.TryGetValue(protocol, out provider);
                return provider ?? defaultProvider;
            }

            public octna iasuy(poybq item)
            {
                return this.nrzlz(item.minrz);
            }

            public octna fnkun(poybq item, octna defaultProvider)
            {
                return this.ylssb(item.minrz, defaultProvider);
            }

            public octna uocym(jdgdh path)
            {
                return this.nrzlz(path.bulqe);
            }

            public octna imjqe(jdgdh path, octna defaultProvider)
            {
                return this.ylssb(path.bulqe, defaultProvider);
            }

            public IEnumerable<string> mmtjd()
            {
                return this.providersByProtocol.Keys;
            }

            public IEnumerable<octna> fouxb()
            {
                return this.providersByProtocol.Values;
            }

            public hwukj lnnxy(string protocol, octna provider)
            {
                if (provider == null)
                {
                    throw new ArgumentNullException(nameof(provider));
                }

                if (string.IsNullOrEmpty(protocol))
                {
                    throw new ArgumentException("Protocol cannot be null or empty.", nameof(protocol));
                }

                // Adds or overwrites, so the last provider set for a protocol replaces any earlier
                // one.
                this.providersByProtocol[protocol] = provider;
                return this;
            }

            public hwukj xrroq(string protocol)
            {
                if (oazsm.zpgcx(protocol))
                {
                    throw new ArgumentException("Protocol cannot be null or empty.", nameof(protocol));
                }

                octna removed;
                // Removing an absent protocol leaves the table unchanged and raises no error.
                this.providersByProtocol.TryRemove(protocol, out removed);
                return this;
            }

            public hwukj hizgs(hwukj other)
            {
                return tzcan.mqlcx(this, other);
            }

            public hwukj ypbzr(Func<hwukj, hwukj> transform)
            {
                return transform(this);
            }

            public bool vttum
            {
                get
                {
                    // Never a fallback, so dwrfs puts this table's protocols into its lookup.
                    return false;
                }
            }
        }
    }
}
