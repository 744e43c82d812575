/*
 * Records how an authentication step continues. It holds either a provider object or a non-empty
 * list of further authentication methods plus an opaque state object. TryGetAuthenticateCallback
 * looks for an ssyzy callback source and reports whether that source produced a callback.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ntcst
{
	internal class AuthenticationContinuation
	{
		private object _state;

		public artck Provider { get; private set; }
		public bool HasAdditionalMethods { get; private set; }
		public IEnumerable<string> AdditionalAuthenticationMethods { get; private set; }

		public AuthenticationContinuation(artck provider)
		{
			if (provider == null)
				throw new ArgumentNullException("provider");
			Provider = provider;
		}

		/// <summary>
		/// Sets HasAdditionalMethods to true. It rejects a null or empty list, so an instance built
		/// here always names at least one method.
		/// </summary>
		public AuthenticationContinuation(IList<string> additionalAuthenticationMethods, object state)
		{
			if (additionalAuthenticationMethods == null)
				throw new ArgumentNullException("additionalAuthenticationMethods");
			if (additionalAuthenticationMethods.Count == 0)
				throw new ArgumentException("No additional authentication method specified.");
			AdditionalAuthenticationMethods = additionalAuthenticationMethods;
			HasAdditionalMethods = true;
			_state = state;
		}

		internal bool TryGetAuthenticateCallback(out Func<string, Task<bool?>> authenticate, out IDictionary<string, object> options)
		{
			artck provider = Provider;
			// When Provider is set, the value from bhuwz is tried and _state is ignored. If the
			// chosen value is not an ssyzy, authenticate ends up null and options null, and the
			// method returns false.
			ssyzy callbackSource = (provider != null ? provider.bhuwz() : _state) as ssyzy;
			options = null;
			authenticate = callbackSource == null ? null : callbackSource.sfqnj(out options);
			return authenticate != null;
		}
	}
}
