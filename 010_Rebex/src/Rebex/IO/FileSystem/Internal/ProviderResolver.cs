/*
 * Wraps one of two IWN implementations and forwards each member to it. The parameterless
 * constructor uses GlobalProviderResolver, which works through static TMM calls and reports FE as
 * true. The provider-list constructor uses DictionaryProviderResolver, a ConcurrentDictionary
 * keyed by each provider's Protocol, with FE false. LE and OE change the inner resolver and return
 * this wrapper, while DE and Merge build a CompositeProviderResolver, which is also how the
 * composite merges further.
 */
namespace Rebex.IO.FileSystem.Internal
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Linq;

	internal class ProviderResolver : IWN
	{
		private readonly IWN inner;

		public ProviderResolver(IEnumerable<IN> providers)
		{
			if (providers == null)
				throw new ArgumentNullException("providers");

			// Reuses the array when one is passed, so the sequence is not enumerated a second
			// time.
			IN[] providerArray = providers as IN[] ?? providers.ToArray();
			this.inner = new DictionaryProviderResolver(providerArray);
		}

		public ProviderResolver()
			=> this.inner = new GlobalProviderResolver();

		public IN KE(string protocol)
			=> this.inner.KE(protocol);

		public IN KE(string protocol, IN defaultProvider)
			=> this.inner.KE(protocol, defaultProvider);

		public IN SE(HN source)
			=> this.inner.SE(source);

		public IN SE(HN source, IN defaultProvider)
			=> this.inner.SE(source, defaultProvider);

		public IN QE(RN source)
			=> this.inner.QE(source);

		public IN QE(RN source, IN defaultProvider)
			=> this.inner.QE(source, defaultProvider);

		public IEnumerable<string> WE()
			=> this.inner.WE();

		public IEnumerable<IN> AE()
			=> this.inner.AE();

		public IWN LE(string protocol, IN provider)
		{
			// The inner result is discarded and the wrapper is returned, so chained calls stay on
			// the wrapper.
			this.inner.LE(protocol, provider);
			return this;
		}

		public IWN OE(string protocol)
		{
			this.inner.OE(protocol);
			return this;
		}

		/// <summary>
		/// The inner resolver, not this wrapper, becomes the first member of the merged composite.
		/// </summary>
		public IWN DE(IWN other)
			=> this.inner.DE(other);

		public IWN CE(Func<IWN, IWN> transformFunc)
			=> this.inner.CE(transformFunc);

		public bool FE
			=> this.inner.FE;

		public static IWN Merge(params IWN[] resolvers)
		{
			// A null array or any null element throws ArgumentNullException. An empty array gives
			// a composite with no protocols whose lookups return null.
			if (resolvers == null || resolvers.Any(IsNull))
				throw new ArgumentNullException("resolvers");

			return new CompositeProviderResolver(resolvers);
		}

		private static bool IsNull(IWN resolver)
			=> resolver == null;

		private class GlobalProviderResolver : IWN
		{
			public GlobalProviderResolver() { }

			/// <summary>
			/// Works through TMM rather than instance state, so every instance sees the same
			/// registrations.
			/// </summary>
			public IN KE(string protocol)
				=> TMM.L(protocol);

			public IN KE(string protocol, IN defaultProvider)
				=> TMM.L(protocol, defaultProvider);

			public IN SE(HN source)
				=> this.KE(source.NG);

			public IN SE(HN source, IN defaultProvider)
				=> this.KE(source.NG, defaultProvider);

			public IN QE(RN source)
				=> this.KE(source.WE);

			public IN QE(RN source, IN defaultProvider)
				=> this.KE(source.WE, defaultProvider);

			public IEnumerable<string> WE()
				=> TMM.B();

			public IEnumerable<IN> AE()
				=> TMM.PE();

			public IWN LE(string protocol, IN provider)
			{
				// Changes the TMM registrations, which affects every GlobalProviderResolver at
				// once.
				TMM.D(protocol, provider);
				return this;
			}

			public IWN OE(string protocol)
			{
				TMM.C(protocol);
				return this;
			}

			public IWN DE(IWN other)
				=> ProviderResolver.Merge(this, other);

			public IWN CE(Func<IWN, IWN> transformFunc)
			{
				// A null transform throws ArgumentNullException here; the dictionary variant would
				// throw NullReferenceException when calling it.
				if (transformFunc == null)
					throw new ArgumentNullException("transformFunc");

				return transformFunc(this);
			}

			public bool FE
				=> true;
		}

		private class DictionaryProviderResolver : IWN
		{
			private readonly ConcurrentDictionary<string, IN> providers;

			public DictionaryProviderResolver(IEnumerable<IN> providerList)
			{
				IEnumerable<IN> source = providerList;
				Func<IN, string> keySelector = (provider) => provider.Protocol;
				Func<IN, IN> valueSelector = (provider) => provider;

				// ToDictionary throws ArgumentException when two providers share a Protocol and
				// ArgumentNullException for a null Protocol, before anything is copied into the
				// concurrent dictionary.
				providers = new ConcurrentDictionary<string, IN>(source.ToDictionary(keySelector, valueSelector));
			}

			public IN KE(string protocol)
				=> providers[protocol];

			public IN KE(string protocol, IN defaultProvider)
			{
				// On a miss, TryGetValue leaves provider null, so the default is used.
				providers.TryGetValue(protocol, out IN provider);
				if (provider == null)
				{
					provider = defaultProvider;
				}

				return provider;
			}

			public IN SE(HN source)
				=> this.KE(source.NG);

			public IN SE(HN source, IN defaultProvider)
				=> this.KE(source.NG, defaultProvider);

			public IN QE(RN source)
				=> this.KE(source.WE);

			public IN QE(RN source, IN defaultProvider)
				=> this.KE(source.WE, defaultProvider);

			public IEnumerable<string> WE()
				=> this.providers.Keys;

			public IEnumerable<IN> AE()
				=> this.providers.Values;

			public IWN LE(string protocol, IN provider)
			{
				if (provider == null)
					throw new ArgumentNullException("provider");

				// Only null or empty is rejected here, so a whitespace protocol can be added even
				// though OE refuses to remove it.
				if (string.IsNullOrEmpty(protocol))
					throw new ArgumentException("Value cannot be null or empty.", "protocol");

				// The indexer replaces any provider already registered for the protocol.
				providers[protocol] = provider;
				return this;
			}

			public IWN OE(string protocol)
			{
				if (string.IsNullOrWhiteSpace(protocol))
					throw new ArgumentException("Value cannot be null or whitespace.", "protocol");

				// Removing a protocol that is not registered does nothing.
				providers.TryRemove(protocol, out IN removed);
				return this;
			}

			public IWN DE(IWN other)
				=> ProviderResolver.Merge(this, other);

			public IWN CE(Func<IWN, IWN> transformFunc)
				=> transformFunc(this);

			public bool FE
				=> false;
		}
	}
}
