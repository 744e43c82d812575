/*
 * Holds one of two setups for an extra authentication step. The first is a provider object. The
 * second is a non-empty list of method names plus an optional initializer object, and it also sets
 * UseSecondStep. GetProgressFuncs later turns whichever object is present into a progress
 * callback.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Net
{
	internal class AdditionalAuthenticationContext
	{
		/// <summary>
		/// Used only when no Provider was given; it can be null even when the method list is set.
		/// </summary>
		private object? initializeProvider;

		public IAdditionalAuthenticationProvider? Provider { get; private set; }
		public bool UseSecondStep { get; private set; }
		public IEnumerable<string>? AdditionalAuthenticationMethods { get; private set; }

		/// <summary>Initializes a new instance of the <see cref="AdditionalAuthenticationContext"/> class.</summary>
		public AdditionalAuthenticationContext(IAdditionalAuthenticationProvider provider)
		{
			if (provider == null) { throw new ArgumentNullException(nameof(provider)); }
			this.Provider = provider;
		}

		/// <summary>Initializes a new instance of the <see cref="AdditionalAuthenticationContext"/> class.</summary>
		public AdditionalAuthenticationContext(IList<string> additionalAuthenticationMethods, object? initializeProvider)
		{
			if (additionalAuthenticationMethods == null) { throw new ArgumentNullException(nameof(additionalAuthenticationMethods)); }
			if (additionalAuthenticationMethods.Count == 0) { throw new ArgumentException("No additional authentication method specified."); }

			this.AdditionalAuthenticationMethods = additionalAuthenticationMethods;
			this.UseSecondStep = true;
			this.initializeProvider = initializeProvider;
		}

		/// <summary>
		/// The initializer comes from the provider when one exists, otherwise from the stored
		/// object. Only a RebexSshFidoProvider yields a callback, so null or any other type leaves
		/// both outputs null and returns false.
		/// </summary>
		internal bool GetProgressFuncs(out Func<string, Task<bool?>>? next, out IDictionary<string, object?>? details)
		{
			var provider = this.Provider;
			var progressProvider = (provider != null ? provider.InitializeProvider() : this.initializeProvider) as RebexSshFidoProvider;

			details = null;
			next = progressProvider == null ? null : progressProvider.CreateProvider(out details);
			return next != null;
		}
	}
}
