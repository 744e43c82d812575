/*
 * Merges several IWN resolvers into one fixed lookup from protocol to IN provider, built once in
 * the constructor. Each resolver's WE() protocols are paired with that resolver, grouped by
 * protocol, and checked for conflicts, meaning resolvers that return different provider instances
 * for the same protocol. Only the first conflict is traced, and construction continues. The pairs
 * are then resolved through KE, passed through Distinct and placed in a lookup, and queries return
 * the first provider for a protocol. LE and OE return new composite instances instead of changing
 * this one's lookup.
 */
namespace Rebex.IO.FileSystem.Internal
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;

	using Rebex.Utils;

	internal class CompositeProviderResolver : IWN
	{
		public const string MergeConflictMessage = @"Could not merge providers. Found {0} different providers for protocol '{1}'.";

		/// <summary>
		/// True when any member resolver reports FE.
		/// </summary>
		private readonly bool usesGlobalRegistry;
		private readonly IEnumerable<IWN> resolvers;
		private readonly ILookup<string, IN> providersByProtocol;

		public CompositeProviderResolver(IEnumerable<IWN> resolvers)
		{
			this.resolvers = resolvers;

			// The field is set before the check, but a null sequence still throws
			// ArgumentNullException.
			if (resolvers == null)
				throw new ArgumentNullException("resolvers");

			this.usesGlobalRegistry = resolvers.Any(resolver => resolver.FE);

			// ToArray calls WE() on each resolver only once. For example, A listing [x, y] and B
			// listing [x] give the entries (x,A), (y,A) and (x,B).
			LIM<string, IWN>[] entries = resolvers.SelectMany(resolver => resolver.WE(), (resolver, protocol) => new LIM<string, IWN>(protocol, resolver)).ToArray();

			IEnumerable<IGrouping<string, LIM<string, IWN>>> groups = entries.GroupBy(entry => entry.protocol);

			// In the example above, the x group conflicts only when A.KE(x) and B.KE(x) return
			// different instances.
			IGrouping<string, LIM<string, IWN>>[] conflicts = groups.Where(HasConflictingProviders).ToArray();

			if (conflicts.Any())
			{
				IGrouping<string, LIM<string, IWN>> conflict = conflicts.First();
				string message = string.Format(MergeConflictMessage, conflict.Count(), conflict.Key);

				// No exception is thrown, so conflicting providers remain in the lookup below.
				Trace.WriteLine("resolvers", message);
			}

			// Each entry is resolved again through its resolver's KE.
			IEnumerable<DIM<string, IN>> pairs = entries.Select(ToProtocolProvider).Distinct<DIM<string, IN>>();
			Func<DIM<string, IN>, string> protocolSelector = pair => pair.Protocol;
			Func<DIM<string, IN>, IN> providerSelector = pair => pair.Provider;

			// ToLookup keeps the input order within each key, so a protocol's first provider comes
			// from the earliest resolver that lists it.
			ILookup<string, IN> lookup = pairs.ToLookup<DIM<string, IN>, string, IN>(protocolSelector, providerSelector);

			this.providersByProtocol = lookup;
		}

		public bool FE
			=> this.usesGlobalRegistry;

		/// <summary>
		/// An ILookup returns an empty group for an unknown key, so this yields null instead of
		/// throwing.
		/// </summary>
		public IN KE(string protocol)
			=> this.providersByProtocol[protocol].FirstOrDefault();

		public IN KE(string protocol, IN defaultProvider)
			=> this.KE(protocol) ?? defaultProvider;

		/// <summary>
		/// Uses source.NG as the protocol key.
		/// </summary>
		public IN SE(HN source)
			=> this.providersByProtocol[source.NG].FirstOrDefault();

		public IN SE(HN source, IN defaultProvider)
		{
			IN provider = this.SE(source);
			if (provider == null)
			{
				provider = defaultProvider;
			}

			return provider;
		}

		/// <summary>
		/// Uses source.WE as the protocol key.
		/// </summary>
		public IN QE(RN source)
			=> this.providersByProtocol[source.WE].FirstOrDefault();

		public IN QE(RN source, IN defaultProvider)
			=> this.QE(source) ?? defaultProvider;

		/// <summary>
		/// Returns an array, so later changes to member resolvers do not alter the returned
		/// sequence.
		/// </summary>
		public IEnumerable<string> WE()
			=> this.providersByProtocol.Select(group => group.Key).ToArray();

		public IEnumerable<IN> AE()
			=> this.providersByProtocol.SelectMany(group => group).ToArray();

		/// <summary>
		/// The new composite is built from the existing resolvers plus a ProviderResolver over just
		/// this provider, combined by LC.N.
		/// </summary>
		public IWN LE(string protocol, IN provider)
			=> new CompositeProviderResolver(LC.N(this.resolvers, new ProviderResolver(new[] { provider })));

		/// <summary>
		/// Uses each member's OE result. A ProviderResolver member returns itself after changing
		/// its inner resolver, so the member itself is modified.
		/// </summary>
		public IWN OE(string protocol)
			=> new CompositeProviderResolver(this.resolvers.Select(resolver => resolver.OE(protocol)).ToArray());

		public IWN DE(IWN other)
			=> ProviderResolver.Merge(this, other);

		public IWN CE(Func<IWN, IWN> transformFunc)
			=> transformFunc(this);

		private static bool HasConflictingProviders(IGrouping<string, LIM<string, IWN>> group)
		{
			if (group.Count() > 1)
			{
				// The state pairs the last provider seen with whether all providers so far
				// matched. Once the flag is false, the remaining entries are skipped.
				OIM<IN, bool> seed = new OIM<IN, bool>(null, true);
				Func<OIM<IN, bool>, LIM<string, IWN>, OIM<IN, bool>> accumulate = (state, entry) =>
				{
					if (!state.AllReferenceEquals)
						return state;

					IN provider = entry.resolver.KE(entry.protocol);
					// For A→p and B→p the result is (p, true), so there is no conflict; for A→p
					// and B→q it is (q, false). A null first provider matches whatever follows.
					return new OIM<IN, bool>(provider, state.LastProvider == null || ReferenceEquals(provider, state.LastProvider));
				};

				Func<OIM<IN, bool>, bool> isConflict = state => !state.AllReferenceEquals;

				return group.Aggregate(seed, accumulate, isConflict);
			}

			// A protocol listed by only one resolver can never conflict.
			return false;
		}

		private static DIM<string, IN> ToProtocolProvider(LIM<string, IWN> entry)
			=> new DIM<string, IN>(entry.protocol, entry.resolver.KE(entry.protocol));
	}
}
