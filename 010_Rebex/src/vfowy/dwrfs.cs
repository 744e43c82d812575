/*
 * Merges several resolvers into one that maps protocol names to providers. The constructor takes
 * the first resolver that reports vttum as the fallback and collects every protocol that each
 * other resolver lists through mmtjd. It reports the first protocol whose resolvers return
 * differing providers, then stores the distinct protocol and provider pairs in a lookup. Queries
 * try that lookup in resolver order, then ask the fallback. lnnxy and xrroq build a new dwrfs
 * rather than altering this one.
 */
namespace vfowy
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a collection <see cref="hwukj"/> implementations.
    /// </summary>
    internal class dwrfs : hwukj
    {
        /// <summary>
        /// Backs vttum, so a merger that has a fallback can itself be picked as another merger's
        /// fallback.
        /// </summary>
        private readonly bool hasFallback;

        /// <summary>
        /// The resolvers that were merged into this instance.
        /// </summary>
        private readonly IEnumerable<hwukj> resolvers;

        /// <summary>
        /// The number of providers a protocol may have before the providers are checked for conflicts.
        /// </summary>
        private const int MaxProvidersPerProtocol = 1;

        /// <summary>
        /// The error and warning message for merging providers.
        /// </summary>
        public const string rtnsc = "Could not merge providers. Found {0} different providers for protocol '{1}'.";

        /// <summary>
        /// Providers are kept in the order the resolvers were given, and queries use only the first
        /// provider under each key.
        /// </summary>
        private readonly ILookup<string, octna> providersByProtocol;

        /// <summary>
        /// The resolver to take care of protocols that none of the other resolvers handles.
        /// </summary>
        private readonly hwukj fallbackResolver;

        /// <summary>
        /// Initializes a new instance of <see cref="dwrfs"/> class.
        /// </summary>
        /// <param name="resolvers">Collection of resolvers to be merged.</param>
        public dwrfs(IEnumerable<hwukj> resolvers)
        {
            this.resolvers = resolvers;
           
            if (resolvers == null)
            {
                throw new ArgumentNullException(nameof(resolvers));
            }

            // Only the first resolver with vttum set becomes the fallback; later ones are neither
            // used as fallback nor added to the lookup.
            this.fallbackResolver = resolvers.FirstOrDefault(resolver => resolver.vttum);
            this.hasFallback = this.fallbackResolver != null;

            var entries =
                resolvers
                .Where(resolver => !resolver.vttum)
                .SelectMany(resolver => resolver.mmtjd(), (resolver, protocol) => new { protocol = protocol, resolver = resolver })
                .ToArray();

            var conflicts =
                entries
                .GroupBy(entry => entry.protocol)
                .Where(group =>
                    {
                        // A protocol listed only once cannot conflict.
                        if (group.Count() > MaxProvidersPerProtocol)
                        {
                            // Walks the group, keeping the last provider seen; identical stays
                            // true while each provider equals the one before. Example: resolvers A
                            // and B both return P for "ftp", so there is no conflict; if B returns
                            // Q, identical turns false and the group counts as a conflict with
                            // count 2.
                            return group.Aggregate(new { provider = (octna)null, identical = true }, 
                                (state, entry) =>
                                {
                                    if (state.identical)
                                    {
                                        var provider = entry.resolver.nrzlz(entry.protocol);
                                        return new { provider = provider, identical = state.provider == null || provider == state.provider };
                                    }
                                    
                                    // Once a difference is found, the state passes on unchanged,
                                    // so the remaining resolvers are not queried.
                                    return state;
                                },
                                state => state.identical == false);
                        }

                        return false;
                    })
                .ToArray();

            if (conflicts.Any())
            {
                var conflict = conflicts.First();
                // Only the first conflicting protocol is reported, together with its entry count.
                oazsm.vurhj(rtnsc, conflict.Count(), conflict.Key);
            }

            // Distinct drops repeated protocol and provider pairs, so a provider shared by two
            // resolvers appears once under its protocol.
            this.providersByProtocol =
                entries
                .Select(entry => new { protocol = entry.protocol, provider = entry.resolver.nrzlz(entry.protocol) })
                .Distinct()
                .ToLookup(entry => entry.protocol, entry => entry.provider);
        }

        public bool vttum
        {
            get
            {
                return this.hasFallback;
            }
        }

        public octna nrzlz(string protocol)
        {
            // ILookup returns an empty sequence for a missing key, so an unknown protocol falls
            // through to the fallback's ylssb with a null default, or to null when there is no
            // fallback.
            return this.providersByProtocol[protocol].FirstOrDefault() ?? ((this.vttum) ? this.fallbackResolver.ylssb(protocol, null) : null);
        }

        public octna ylssb(string protocol, octna defaultProvider)
        {
            return this.nrzlz(protocol) ?? defaultProvider;
        }

        public octna iasuy(poybq item)
        {
            return this.providersByProtocol[item.minrz].FirstOrDefault() ?? ((this.vttum) ? this.fallbackResolver.ylssb(item.minrz, null) : null);
        }

        public octna fnkun(poybq item, octna defaultProvider)
        {
            return this.iasuy(item) ?? defaultProvider;
        }

        public octna uocym(jdgdh path)
        {
            return this.providersByProtocol[path.bulqe].FirstOrDefault() ?? ((this.vttum) ? this.fallbackResolver.ylssb(path.bulqe, null) : null);
        }

        public octna imjqe(jdgdh path, octna defaultProvider)
        {
            return this.uocym(path) ?? defaultProvider;
        }

        public IEnumerable<string> mmtjd()
        {
            var protocols = this.providersByProtocol.Select(group => group.Key);
            // Union drops protocols that the fallback also reports, and the array gives callers a
            // fixed result.
            return (this.vttum ? protocols.Union(this.fallbackResolver.mmtjd()) : protocols).ToArray();
        }

        public IEnumerable<octna> fouxb()
        {
            var providers = this.providersByProtocol.SelectMany(group => group);
            return (this.vttum ? providers.Union(this.fallbackResolver.fouxb()) : providers).ToArray();
        }

        public hwukj lnnxy(string protocol, octna provider)
        {
            // The new single-provider table comes first, so its provider takes precedence for its
            // key; that table keys the provider by its mpqds.
            return new dwrfs(this.resolvers.Prepend(new tzcan(new [] { provider })));
        }

        public hwukj xrroq(string protocol)
        {
            // Merges each resolver's own xrroq result; a tzcan applies the removal to its inner
            // resolver and returns itself.
            return new dwrfs(this.resolvers.Select(resolver => resolver.xrroq(protocol)).ToArray());
        }

        public hwukj hizgs(hwukj other)
        {
            return tzcan.mqlcx(this, other);
        }

        public hwukj ypbzr(Func<hwukj, hwukj> transform)
        {
            return transform(this);
        }
    }
}
