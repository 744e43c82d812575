/*
 * Holds one process-wide registry of providers keyed by protocol name, stored in a
 * ConcurrentDictionary so several threads can use it. V adds an entry and rejects duplicates, R
 * removes one, and L looks one up either throwing on a miss or returning a caller default. J and U
 * read a path's KN protocol name, find its provider through L and hand the path to it after
 * casting to SN. B and C expose the stored names and providers, and M returns one shared HUO
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace Rebex.IO.FileSystem.Internal
{
	/// <inheritdoc/>
	internal static class FSO
	{
		private const string AlreadyRegisteredMessage = "VFS provider already registered for protocol {0}.";
		private const string NotRegisteredMessage = "VFS provider is not registered for protocol {0}.";

		private static readonly ConcurrentDictionary<string, DT> providers = new ConcurrentDictionary<string, DT>();
		private static readonly HUO sharedService = new DXW();

		/// <inheritdoc/>
		public static NT J(NJ path)
		{
			// An empty path is rejected before any protocol lookup.
			if (path.IsEmpty)
			{
				throw new ArgumentException("nodePath");
			}

			string protocolName = path.KN;
			var vfsProvider = L(protocolName);

			return ((SN)vfsProvider).BH(path);
		}

		/// <inheritdoc/>
		public static DT L(string protocolName)
		{
			DT vfsProvider = FindProvider(protocolName);
			if (vfsProvider == null)
			{
				throw new FileSystemException(string.Format(NotRegisteredMessage, protocolName));
			}

			return vfsProvider;
		}

		/// <inheritdoc/>
		public static DT L(string protocolName, DT defaultVfsProvider)
		{
			DT vfsProvider = FindProvider(protocolName);
			return vfsProvider ?? defaultVfsProvider;
		}

		private static DT FindProvider(string protocolName)
		{
			DT vfsProvider;
			// On a miss TryGetValue leaves the out value null, which both L overloads treat as not
			// registered.
			providers.TryGetValue(protocolName, out vfsProvider);
			return vfsProvider;
		}

		/// <inheritdoc/>
		public static void V(string protocolName, DT vfsProviderBase)
		{
			if (protocolName == null)
			{
				throw new ArgumentNullException("protocolName");
			}

			if (vfsProviderBase == null)
			{
				throw new ArgumentNullException("vfsProviderBase");
			}

			// TryAdd returning false covers another thread adding the same name after ContainsKey
			// ran. Registering "a" twice throws on the second call.
			if (providers.ContainsKey(protocolName) || providers.TryAdd(protocolName, vfsProviderBase) == false)
			{
				throw new ArgumentException(string.Format(AlreadyRegisteredMessage, protocolName), "protocolName");
			}
		}

		/// <inheritdoc/>
		public static void R(string protocolName)
		{
			if (protocolName == null)
			{
				throw new ArgumentNullException("protocolName");
			}

			DT vfsProvider;
			// Removing a name that is not registered does nothing and does not throw.
			providers.TryRemove(protocolName, out vfsProvider);
		}

		/// <inheritdoc/>
		public static bool U(NJ path)
		{
			if (path.IsEmpty)
			{
				throw new ArgumentException("nodePath");
			}

			string protocolName = path.KN;
			var vfsProvider = L(protocolName);

			return ((SN)vfsProvider).CH(path);
		}

		/// <inheritdoc/>
		public static IEnumerable<string> B()
		{
			// ConcurrentDictionary.Keys returns a snapshot, so later registrations do not appear
			// in an already returned list.
			return providers.Keys;
		}

		internal static IEnumerable<DT> C()
		{
			return providers.Values;
		}

		/// <inheritdoc/>
		public static HUO M
		{
			get
			{
				return sharedService;
			}
		}
	}
}
