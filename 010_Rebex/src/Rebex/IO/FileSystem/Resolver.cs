/*
 * Wraps one of two private resolvers: a per-instance set of providers keyed by protocol, or the
 * static ProviderRegistry. The set-backed one reports CaseInsensitive as false and the
 * registry-backed one as true, and AggregatingResolver uses this flag to decide whether to flatten
 * a resolver or keep it as a fallback. Register and Unregister change the inner resolver but
 * return the wrapper. Add and Use return whatever the inner resolver produces. Merge is the shared
 * way to combine resolvers into an AggregatingResolver.
 */
namespace Rebex.IO.FileSystem
{
    using System;
    using System.Collections.Generic;
    
    internal class Resolver : IProviderResolver
    {
        /// <summary>
        /// Set once in a constructor and never replaced.
        /// </summary>
        private readonly IProviderResolver innerResolver;
        
        public Resolver(IEnumerable<IFileTransferProvider> providers)
        {
            if (providers == null)
            {
                throw new ArgumentNullException("providers");
            }

            // An array argument is used as it is; any other sequence is enumerated once into an
            // array first.
            var providersIsArray = providers as IFileTransferProvider[];
            
            var arrayProviders = providersIsArray ?? EnumerableHelper.ToArray(providers);
            
            this.innerResolver = new ProvidersResolver(arrayProviders);
        }
        
        /// <summary>
        /// Every instance built this way reads and writes the same static ProviderRegistry, so they
        /// all share one set of registrations.
        /// </summary>
        public Resolver()
        {
            this.innerResolver = new GlobalResolver();
        }
        
        public IFileTransferProvider GetProvider(string protocol)
        {
            return this.innerResolver.GetProvider(protocol);
        }
        
        public IFileTransferProvider GetProvider(string protocol, IFileTransferProvider defaultProvider)
        {
            return this.innerResolver.GetProvider(protocol, defaultProvider);
        }
        
        public IFileTransferProvider GetProvider(ResourceUri uri)
        {
            return this.innerResolver.GetProvider(uri);
        }
        
        public IFileTransferProvider GetProvider(ResourceUri uri, IFileTransferProvider defaultProvider)
        {
            return this.innerResolver.GetProvider(uri, defaultProvider);
        }
        
        public IFileTransferProvider GetProvider(RemotePath path)
        {
            return this.innerResolver.GetProvider(path);
        }
        
        public IFileTransferProvider GetProvider(RemotePath path, IFileTransferProvider defaultProvider)
        {
            return this.innerResolver.GetProvider(path, defaultProvider);
        }
        
        public IEnumerable<string> GetProtocols()
        {
            return this.innerResolver.GetProtocols();
        }
        
        public IEnumerable<IFileTransferProvider> GetProviders()
        {
            return this.innerResolver.GetProviders();
        }
        
        /// <summary>
        /// The change is made in the inner resolver, but the wrapper is returned so calls can be
        /// chained on the same object.
        /// </summary>
        public IProviderResolver Register(string protocol, IFileTransferProvider provider)
        {
            this.innerResolver.Register(protocol, provider);
            return this;
        }
        
        public IProviderResolver Unregister(string protocol)
        {
            this.innerResolver.Unregister(protocol);
            return this;
        }
        
        /// <summary>
        /// The merge is built from the inner resolver, not from this wrapper, so the wrapper does
        /// not appear in the result.
        /// </summary>
        public IProviderResolver Add(IProviderResolver resolver)
        {
            return this.innerResolver.Add(resolver);
        }
        
        /// <summary>
        /// The transform receives the inner resolver, not this wrapper.
        /// </summary>
        public IProviderResolver Use(Func<IProviderResolver, IProviderResolver> transformFunc)
        {
            return this.innerResolver.Use(transformFunc);
        }
        
        public bool CaseInsensitive
        {
            get
            {
                return this.innerResolver.CaseInsensitive;
            }
        }
        
        /// <summary>
        /// A null array or any null element causes ArgumentNullException. The array becomes the
        /// aggregate's stored sequence, so argument order sets precedence: among case-sensitive
        /// resolvers, later ones win exact matches.
        /// </summary>
        public static IProviderResolver Merge(params IProviderResolver[] resolvers)
        {
            if (resolvers == null || EnumerableHelper.Any(resolvers, x => x == null))
            {
                throw new ArgumentNullException("resolvers");
            }
            
            return new AggregatingResolver(resolvers);
        }
        
        /// <summary>
        /// Stateless adapter over ProviderRegistry. The URI and path overloads take their Scheme
        /// and forward to the string lookups.
        /// </summary>
        private class GlobalResolver : IProviderResolver
        {
            public IFileTransferProvider GetProvider(string protocol)
            {
                return ProviderRegistry.GetProvider(protocol);
            }
            
            public IFileTransferProvider GetProvider(string protocol, IFileTransferProvider defaultProvider)
            {
                return ProviderRegistry.GetProvider(protocol, defaultProvider);
            }
            
            public IFileTransferProvider GetProvider(ResourceUri uri)
            {
                return this.GetProvider(uri.Scheme);
            }
            
            public IFileTransferProvider GetProvider(ResourceUri uri, IFileTransferProvider defaultProvider)
            {
                return this.GetProvider(uri.Scheme, defaultProvider);
            }
            
            public IFileTransferProvider GetProvider(RemotePath path)
            {
                return this.GetProvider(path.Scheme);
            }
            
            public IFileTransferProvider GetProvider(RemotePath path, IFileTransferProvider defaultProvider)
            {
                return this.GetProvider(path.Scheme, defaultProvider);
            }
            
            public IEnumerable<string> GetProtocols()
            {
                return ProviderRegistry.GetProtocols();
            }
            
            public IEnumerable<IFileTransferProvider> GetProviders()
            {
                return ProviderRegistry.GetProviders();
            }
            
            /// <summary>
            /// Changes the static registry, not this object. Every reader of ProviderRegistry sees
            /// the change, including resolvers already inside an aggregate.
            /// </summary>
            public IProviderResolver Register(string protocol, IFileTransferProvider provider)
            {
                ProviderRegistry.Register(protocol, provider);
                return this;
            }
            
            public IProviderResolver Unregister(string protocol)
            {
                ProviderRegistry.Unregister(protocol);
                return this;
            }
            
            /// <summary>
            /// In the aggregate, this resolver becomes the fallback behind the added resolver's
            /// exact matches. If the added resolver is also case-insensitive, it is the last one,
            /// so only it is consulted.
            /// </summary>
            public IProviderResolver Add(IProviderResolver resolver)
            {
                return Merge(this, resolver);
            }
            
            public IProviderResolver Use(Func<IProviderResolver, IProviderResolver> transformFunc)
            {
                if (transformFunc == null)
                {
                    throw new ArgumentNullException("transformFunc");
                }
                
                return transformFunc(this);
            }
            
            /// <summary>
            /// Always true, so AggregatingResolver leaves the registry out of its flattened list
            /// and asks it only after exact matching fails.
            /// </summary>
            public bool CaseInsensitive
            {
                get
                {
                    return true;
                }
            }
        }
        
        /// <summary>
        /// Per-instance map from protocol name to provider. It is filled by the constructor and
        /// changed by Register and Unregister.
        /// </summary>
        private class ProvidersResolver : IProviderResolver
        {
            private readonly SafeDictionary<string, IFileTransferProvider> providers;
            
            public ProvidersResolver(IEnumerable<IFileTransferProvider> providers)
            {
                // Initial keys come from each provider's Protocol property. Register later uses
                // its protocol argument instead, so a provider can be stored under a name other
                // than its Protocol.
                this.providers = new SafeDictionary<string, IFileTransferProvider>(EnumerableHelper.ToDictionary<IFileTransferProvider, string, IFileTransferProvider>(providers, provider => provider.Protocol, provider => provider));
            }
            
            public IFileTransferProvider GetProvider(string protocol)
            {
                return this.providers[protocol];
            }
            
            public IFileTransferProvider GetProvider(string protocol, IFileTransferProvider defaultProvider)
            {
                IFileTransferProvider providerToGet;
                this.providers.TryGetValue(protocol, out providerToGet);
                // Returns defaultProvider whenever no non-null provider was found for the key.
                return providerToGet ?? defaultProvider;
            }
            
            public IFileTransferProvider GetProvider(ResourceUri uri)
            {
                return this.GetProvider(uri.Scheme);
            }
            
            public IFileTransferProvider GetProvider(ResourceUri uri, IFileTransferProvider defaultProvider)
            {
                return this.GetProvider(uri.Scheme, defaultProvider);
            }
            
            public IFileTransferProvider GetProvider(RemotePath path)
            {
                return this.GetProvider(path.Scheme);
            }
            
            public IFileTransferProvider GetProvider(RemotePath path, IFileTransferProvider defaultProvider)
            {
                return this.GetProvider(path.Scheme, defaultProvider);
            }
            
            public IEnumerable<string> GetProtocols()
            {
                return this.providers.Keys;
            }
            
            public IEnumerable<IFileTransferProvider> GetProviders()
            {
                return this.providers.Values;
            }
            
            /// <summary>
            /// The provider is checked before the protocol, so when both are invalid the provider
            /// error is thrown. An existing entry for the key is replaced.
            /// </summary>
            public IProviderResolver Register(string protocol, IFileTransferProvider provider)
            {
                if (provider == null)
                {
                    throw new ArgumentNullException("provider");
                }

                if (string.IsNullOrEmpty(protocol))
                {
                    throw new ArgumentException("Value cannot be null or empty.", "protocol");
                }
                
                this.providers[protocol] = provider;
                return this;
            }
            
            public IProviderResolver Unregister(string protocol)
            {
                // Rejects whitespace-only names as well as null and empty ones.
                if (StringsHelper.IsNullOrWhiteSpace(protocol))
                {
                    throw new ArgumentException("Value cannot be null or whitespace.", "protocol");
                }
                
                IFileTransferProvider dummy;
                // The removed provider is not needed, so the out value is discarded.
                this.providers.TryRemove(protocol, out dummy);
                return this;
            }
            
            public IProviderResolver Add(IProviderResolver resolver)
            {
                return Merge(this, resolver);
            }
            
            public IProviderResolver Use(Func<IProviderResolver, IProviderResolver> transformFunc)
            {
                return transformFunc(this);
            }
            
            /// <summary>
            /// Always false, so AggregatingResolver copies this resolver's protocols into its
            /// exact-match list.
            /// </summary>
            public bool CaseInsensitive
            {
                get
                {
                    return false;
                }
            }
        }
    }
}
