using System;
using System.Collections.Generic;

namespace grcdc {
	/// <summary>
	/// A factory holding a register of virtual file system implementations.
	/// </summary>
	internal static class whgbj {
		private const string AlreadyRegisteredMessage = "VFS provider already registered for protocol {0}.";
		private const string NotRegisteredMessage = "VFS provider is not registered for protocol {0}.";


		/// <summary>
		/// Resolves the item using the provider registered for its protocol.
		/// </summary>
		public static xtecu lgldq(figwy item) {
			if (item.bhszc) {
				throw new ArgumentException(k.z(3825));
			}

			// The cast fails if the registered provider does not implement rsesy.
			return ((rsesy)yiubu(item.mlgwf)).xtlog(item);
		}

		/// <summary>
		/// Gets the provider registered for the given protocol.
		/// </summary>
		/// <param name="protocol">Protocol of the provider.</param>
		/// <exception cref="fzvds">If the protocol is not registered, this exception is thrown.</exception>
		public static ecrjh yiubu(string protocol) {
			ecrjh ecrjh = tfdmx(protocol);
			if (ecrjh == null) {
				throw new fzvds(xtexa.pygjj(k.z(1195), protocol));
			}

			return ecrjh;
		}

		/// <summary>
		/// Gets the provider registered for the given protocol or the fallback.
		/// </summary>
		/// <param name="protocol">Protocol of the object to be looked up.</param>
		/// <param name="fallback">The fallback used if the protocol is not registered.</param>
		public static ecrjh ujpab(string protocol, ecrjh fallback) {
			return tfdmx(protocol) ?? fallback;
		}

		/// <summary>
		/// Gets a VFS provider object to be looked up. When not present null will be returned.
		/// </summary>
		/// <param name="protocol">Protocol of the object to be looked up.</param>
		public static ecrjh tfdmx(string protocol) {
			ecrjh value;
			// The first lookup skips loading; pending providers are created only when the protocol
			// is not found yet.
			hryjkLookup(protocol, out value);
			if (value == null) {
				LoadPendingProviders();
				hryjkLookup(protocol, out value);
			}

			return value;
		}

		private static void hryjkLookup(string protocol, out ecrjh value) {
			providers.zjbxb(protocol, out value);
		}

		/// <summary>
		/// Registers a provider for a protocol.
		/// </summary>
		/// <param name="protocol">Protocol of the object to be set.</param>
		/// <param name="provider">Provider object to be set.</param>
		public static void lfgin(string protocol, ecrjh provider) {
			if (protocol == null) {
				throw new ArgumentNullException(k.z(3128));
			}

			if (provider == null) {
				throw new ArgumentNullException(k.z(1178));
			}

			// A second registration for a protocol that differs only in letter case is also
			// refused, because keys are compared ignoring case.
			if (providers.fyxej(protocol)) {
				throw new ArgumentException(xtexa.pygjj(k.z(1258), protocol), k.z(3128));
			}

			// Also guards against the add failing after the containment check, such as another
			// registration made in between.
			if (!providers.pbcso(protocol, provider)) {
				throw new ArgumentException(xtexa.pygjj(k.z(1258), protocol), k.z(3128));
			}
		}

		/// <summary>
		/// Removes the provider registered for a protocol.
		/// </summary>
		/// <param name="protocol">Protocol of the object to be removed.</param>
		public static void tmkku(string protocol) {
			if (protocol == null) {
				throw new ArgumentNullException(k.z(3128));
			}

			// Pending providers are loaded first so that one registering itself later cannot bring
			// back the removed protocol.
			LoadPendingProviders();
			providers.negen(protocol, out var _);
		}

		/// <param name="status">Status whose protocol is to be looked up.</param>
		public static bool othql(figwy status) {
			if (status.bhszc) {
				throw new ArgumentException(k.z(3825));
			}
			return ((rsesy)yiubu(status.mlgwf)).fqrhg(status);
		}

		/// <summary>
		/// Clears all registered providers.
		/// </summary>
		public static void eykcn() {
			providers.josth();
			// Pending providers are dropped without being created.
			lazyProviders.josth();
		}

		/// <summary>
		/// Gets registered protocols.
		/// </summary>
		public static IEnumerable<string> hxajz() {
			LoadPendingProviders();
			return providers.coejr;
		}

		/// <summary>
		/// Gets registered provider objects.
		/// </summary>
		internal static IEnumerable<ecrjh> qfgkb() {
			LoadPendingProviders();
			return providers.ntbui;
		}

		public static lcmku xambc {
			get { return defaultHandler; }
		}

		/// <summary>
		/// Registers an on-demand provider.
		/// </summary>
		/// <param name="lazyProvider">Provider created on demand.</param>
		internal static void ldwey(Lazy<pzunc> lazyProvider) {
			if (lazyProvider == null) {
				throw new ArgumentNullException(k.z(1240));
			}

			// A new Guid key keeps each pending provider separate, even when the same Lazy is
			// added twice.
			lazyProviders.pbcso(Guid.NewGuid(), lazyProvider);
		}

		private static void LoadPendingProviders() {
			if (lazyProviders.idbox == 0) {
				return;
			}

			if (!lazyProviders.vmbba) {
				System.Collections.Generic.KeyValuePair<Guid, Lazy<pzunc>>[] array = lazyProviders.ugugn();
				foreach (System.Collections.Generic.KeyValuePair<Guid, Lazy<pzunc>> keyValuePair in array) {
					// Each entry is removed before its value is created, so a provider that looks
					// up the registry while being built does not create itself again.
					lazyProviders.negen(keyValuePair.Key, out var _);
					if (!keyValuePair.Value.IsValueCreated) {
						// Creating the value is expected to register the provider; the result
						// itself is thrown away.
						_ = keyValuePair.Value.Value;
					}
				}
			}

			lazyProviders.qmbfe();
		}

		/// <summary>
		/// Protocol names are compared ignoring case, so "FTP" and "ftp" name the same entry.
		/// </summary>
		private static readonly nnslz<string, ecrjh> providers = new nnslz<string, ecrjh>(StringComparer.OrdinalIgnoreCase, 8);
		private static readonly nnslz<Guid, Lazy<pzunc>> lazyProviders = new nnslz<Guid, Lazy<pzunc>>(null, 8);
		private static readonly lcmku defaultHandler = new zwxyy();
	}
}
