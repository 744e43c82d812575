/*
 * Combines several provider resolvers into one immutable lookup from protocol name to
 * file-transfer provider. The constructor copies the protocols and providers of every resolver
 * that is not case-insensitive into an ordered list. Of the case-insensitive resolvers, only the
 * last is kept, as a fallback. Each GetProvider overload takes the last exact match from that list
 * and asks the fallback only when there is none. Register, Unregister and Add build a new
 * aggregate from the stored resolver sequence instead of changing this one.
 */
namespace Rebex.IO.FileSystem
{
    using System;
    using System.Collections.Generic;
    
    internal class AggregatingResolver : IProviderResolver
    {
        private readonly bool atLeastOneResolverIsCaseInsensitive;
        
        /// <summary>
        /// Stored by reference, not copied, so Register and Unregister enumerate it again to build
        /// their new aggregate.
        /// </summary>
        private readonly IEnumerable<IProviderResolver> resolvers;
        
        /// <summary>
        /// {0} is the number of entries found for the protocol and {1} is the protocol name.
        /// </summary>
        public const string MergeConflictExceptionMessage = "Could not merge providers. Found {0} different providers for protocol '{1}'.";
        
        private const int ChangeableResolverIndex = 1;
        
        private readonly RegisteredProviders registeredProviders;
        
        private readonly IProviderResolver latelyAdded;
        
        public AggregatingResolver(IEnumerable<IProviderResolver> resolvers)
        {
            this.resolvers = resolvers;
            
            if (resolvers == null)
            {
                throw new ArgumentNullException("resolvers");
            }
            
            // The last case-insensitive resolver in input order, or null. For input [G1, A, G2],
            // where G1 and G2 are case-insensitive, this is G2, and G1 is never consulted.
            this.latelyAdded = EnumerableHelper.LastOrDefault<IProviderResolver>(resolvers, (IProviderResolver resolver) => resolver.CaseInsensitive);
            this.atLeastOneResolverIsCaseInsensitive = this.latelyAdded != null;
            
            // Pairs each protocol with its resolver, going through the case-sensitive resolvers in
            // input order. For [A with ftp and sftp, B with ftp] this gives (ftp,A), (sftp,A),
            // (ftp,B).
            Pair<string, IProviderResolver>[] grouping = EnumerableHelper.ToArray(
                EnumerableHelper.SelectMany<IProviderResolver, string, Pair<string, IProviderResolver>>(
                    EnumerableHelper.Where(resolvers, resolver => !resolver.CaseInsensitive),
                    resolver => resolver.GetProtocols(),
                    (resolver, protocol) => new Pair<string, IProviderResolver>(protocol, resolver)));
            
            // Keeps protocols offered by more than one resolver with differing providers. The fold
            // carries (previous provider, still equal) and stops comparing once the flag is false.
            // If A and B both give p1 for ftp, there is no conflict; if B gives p2, there is one.
            IGrouping<string, Pair<string, IProviderResolver>>[] dupes = EnumerableHelper.ToArray(
                EnumerableHelper.Where(
                    EnumerableHelper.GroupBy<Pair<string, IProviderResolver>, string>(grouping, g => g.First),
                    pg => EnumerableHelper.Count(pg) > 1
                        && EnumerableHelper.Aggregate<Pair<string, IProviderResolver>, Couple<IFileTransferProvider, bool>, bool>(
                            pg,
                            new Couple<IFileTransferProvider, bool>(null, true),
                            (state, g) =>
                            {
                                if (!state.Item2)
                                {
                                    return state;
                                }
                                
                                IFileTransferProvider provider = g.Second.GetProvider(g.First);
                                return new Couple<IFileTransferProvider, bool>(provider, state.Item1 == null || provider == state.Item1);
                            },
                            state => !state.Item2)));
            
            if (EnumerableHelper.Any(dupes))
            {
                var item = EnumerableHelper.First(dupes);
                StringsHelper.Format(MergeConflictExceptionMessage, EnumerableHelper.Count(item), item.Key);
            }
            
            IEnumerable<KeyValue<string, IFileTransferProvider>> groupingAndProviders = EnumerableHelper.Distinct(
                EnumerableHelper.Select(grouping, g => new KeyValue<string, IFileTransferProvider>(g.First, g.Second.GetProvider(g.First))));
            this.registeredProviders = new RegisteredProviders();
            
            // Several entries per protocol may be stored, and lookups take the last one, so
            // entries from later resolvers win.
            foreach (var item in groupingAndProviders)
            {
                this.registeredProviders.Add(item.Key, item.Value);
            }
        }
        
        /// <summary>
        /// True when there is a fallback. An enclosing AggregatingResolver then treats this whole
        /// aggregate as its own fallback instead of flattening it.
        /// </summary>
        public bool CaseInsensitive
        {
            get
            {
                return this.atLeastOneResolverIsCaseInsensitive;
            }
        }
        
        /// <summary>
        /// Matching is exact and case-sensitive, so with A registering ftp and a case-insensitive
        /// G, 'FTP' finds no entry and is answered by G. G is called with null as its default.
        /// </summary>
        public IFileTransferProvider GetProvider(string protocol)
        {
            var provider = EnumerableHelper.LastOrDefault(registeredProviders[protocol]);
            
            if (provider == null && this.CaseInsensitive)
            {
                provider = this.latelyAdded.GetProvider(protocol, null);
            }
            
            return provider;
        }
        
        /// <summary>
        /// defaultProvider replaces only a null result and is never passed to the fallback.
        /// </summary>
        public IFileTransferProvider GetProvider(string protocol, IFileTransferProvider defaultProvider)
        {
            var provider = this.GetProvider(protocol);
            
            if (provider != null)
            {
                return provider;
            }
            
            return defaultProvider;
        }
        
        /// <summary>
        /// Repeats the string overload's logic on uri.Scheme instead of calling it, so a change to
        /// one overload must be copied to the others.
        /// </summary>
        public IFileTransferProvider GetProvider(ResourceUri uri)
        {
            var provider = EnumerableHelper.LastOrDefault(this.registeredProviders[uri.Scheme]);
            
            if (provider == null && this.CaseInsensitive)
            {
                provider = this.latelyAdded.GetProvider(uri.Scheme, null);
            }
            
            return provider;
        }
        
        public IFileTransferProvider GetProvider(ResourceUri uri, IFileTransferProvider defaultProvider)
        {
            var prov = this.GetProvider(uri);
            
            return prov ?? defaultProvider;
        }
        
        public IFileTransferProvider GetProvider(RemotePath path)
        {
            var provider = EnumerableHelper.LastOrDefault(this.registeredProviders[path.Scheme]);
            
            if (provider == null && this.CaseInsensitive)
            {
                provider = this.latelyAdded.GetProvider(path.Scheme, null);
            }
            
            return provider;
        }
        
        public IFileTransferProvider GetProvider(RemotePath path, IFileTransferProvider defaultProvider)
        {
            var prov = this.GetProvider(path);
            
            return prov ?? defaultProvider;
        }
        
        /// <summary>
        /// Returns an array snapshot of the registered names in insertion order, followed by the
        /// fallback's names. Names can repeat, because overlap between the two is not removed.
        /// </summary>
        public IEnumerable<string> GetProtocols()
        {
            var providersProtocols = this.registeredProviders.Select<string>(x => x.Key);
            
            if (this.CaseInsensitive)
            {
                providersProtocols = EnumerableHelper.Concat<string>(providersProtocols, this.latelyAdded.GetProtocols());
            }
            
            return EnumerableHelper.ToArray<string>(providersProtocols);
        }
        
        public IEnumerable<IFileTransferProvider> GetProviders()
        {
            var providers = registeredProviders.SelectValues(x => x);
            
            if (this.CaseInsensitive)
            {
                providers = EnumerableHelper.Concat<IFileTransferProvider>(providers, this.latelyAdded.GetProviders());
            }
            
            return EnumerableHelper.ToArray<IFileTransferProvider>(providers);
        }
        
        /// <summary>
        /// Appends a new Resolver after all existing ones, so its provider wins exact matches. That
        /// Resolver keys the provider by the provider's own Protocol property.
        /// </summary>
        public IProviderResolver Register(string protocol, IFileTransferProvider provider)
        {
            return new AggregatingResolver(SequenceHelper.Append<IProviderResolver>(resolvers, new Resolver((IEnumerable<IFileTransferProvider>) new[] { provider })));
        }
        
        public IProviderResolver Unregister(string protocol)
        {
            // For the resolver types in Resolver.cs, Unregister changes the inner resolver itself
            // and returns it. This means the old aggregate's inner resolvers change too, while its
            // own flattened list does not.
            return new AggregatingResolver(EnumerableHelper.ToArray(EnumerableHelper.Select(resolvers, resolver => resolver.Unregister(protocol))));
        }
        
        /// <summary>
        /// Resolver.Merge throws ArgumentNullException for a null resolver. If this aggregate is
        /// case-insensitive, the new outer aggregate uses it only as a fallback.
        /// </summary>
        public IProviderResolver Add(IProviderResolver resolver)
        {
            return Resolver.Merge(this, resolver);
        }
        
        public IProviderResolver Use(Func<IProviderResolver, IProviderResolver> transformFunc)
        {
            return transformFunc(this);
        }
        
        /// <summary>
        /// Unlike a dictionary, this list keeps several entries per protocol. Its indexer and
        /// projections are lazy and read the list again on each enumeration.
        /// </summary>
        private class RegisteredProviders
        {
            private readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, IFileTransferProvider>> reg = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, IFileTransferProvider>>();
            
            public IEnumerable<IFileTransferProvider> this[string key]
            {
                get
                {
                    foreach (var item in this.reg)
                    {
                        // Strings are compared by ordinal value, so 'ftp' and 'FTP' are different
                        // keys.
                        if (item.Key == key)
                        {
                            yield return item.Value;
                        }
                    }
                }
            }
            
            public void Add(string protocol, IFileTransferProvider provider)
            {
                this.reg.Add(new System.Collections.Generic.KeyValuePair<string, IFileTransferProvider>(protocol, provider));
            }
            
            internal IEnumerable<T> Select<T>(Func<System.Collections.Generic.KeyValuePair<string, IFileTransferProvider>, T> selector)
            {
                return EnumerableHelper.Select(this.reg, selector);
            }
            
            internal IEnumerable<IFileTransferProvider> SelectValues(Func<IFileTransferProvider, IFileTransferProvider> selector)
            {
                foreach (var item in this.reg)
                {
                    yield return selector(item.Value);
                }
            }
        }
    }
}
