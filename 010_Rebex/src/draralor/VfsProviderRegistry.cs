using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace draralor
{
    /// <summary>
    /// Manages a set of <see cref="VfsProviderBase"/> objects each associated with a particular URI scheme of the protocol.
    /// </summary>
    internal static class VfsProviderRegistry
    {
        private const string AlreadyRegisteredMessage = "VFS provider already registered for protocol {0}.";
        private const string NotRegisteredMessage = "VFS provider is not registered for protocol {0}.";
        /// <summary>
        /// ConcurrentDictionary lets lookups, registration and removal run from several threads
        /// without a lock.
        /// </summary>
        private static readonly ConcurrentDictionary<string, vnyuc> providers = new ConcurrentDictionary<string, vnyuc>(); // list of providers - shared access by multiple threads
        
        /// <summary>
        /// Gets the node associated with the protocol for the specified path.
        /// </summary>
        public static mjaeq GetNode(dxtkw nodePath)
        {
            // Only paths whose mmgzg is true carry a protocol name in nwdrw to route on.
            if (!nodePath.mmgzg)
                throw new ArgumentException("nodePath");

            var name = nodePath.nwdrw;
            
            var provider = GetProvider(name);
            // If no provider is registered for the protocol, GetProvider throws before this lookup
            // is reached.
            return provider.rqbum(nodePath); // getting the entry using the virtual protocol from the proper VFS provider
        }

        /// <summary>
        /// Gets the <see cref="VfsProviderBase"/> object associated with a particular URI scheme, or throws <see cref="FileSystemException"/> when no VFS provider is registered for the protocol.
        /// </summary>
        public static vnyuc GetProvider(string protocolName)
        {
            var provider = FindProvider(protocolName);

            if (provider is null)
                throw new FileSystemException(licmh.cubxy(NotRegisteredMessage, protocolName));

            return provider;
        }

        /// <summary>
        /// Gets the <see cref="VfsProviderBase"/> object associated with a particular URI scheme, or default value if no VFS provider is registered for the protocol.
        /// </summary>
        /// <param name="protocolName">URI scheme.</param>
        /// <param name="defaultValue">Default value to return if VFS provider is not found.</param>
        public static vnyuc GetProviderOrDefault(string protocolName, vnyuc defaultValue)
        {
            var value = FindProvider(protocolName);

            return value ?? defaultValue;
        }

        /// <summary>
        /// Gets the <see cref="VfsProviderBase"/> object associated with a particular URI scheme, or <c>null</c> if no VFS provider is registered for the protocol.
        /// </summary>
        /// <param name="protocolName">URI scheme.</param>
        private static vnyuc FindProvider(string protocolName)
        {
            // A null protocolName makes TryGetValue throw ArgumentNullException rather than return
            // null.
            providers.TryGetValue(protocolName, out var value);

            // If 'protocolName' is not found, the value is 'null'
            return value;
        }

        /// <summary>
        /// Registers the specified VFS provider for the given protocol.
        /// </summary>
        public static void Register(string protocolName, vnyuc vfsProviderBase)
        {
            if (protocolName == null)
                throw new ArgumentNullException("protocolName");
            if (vfsProviderBase == null)
                throw new ArgumentNullException("vfsProviderBase");

            // ContainsKey gives the common duplicate case. TryAdd returning false covers another
            // thread adding the same name in between. Both paths raise the same ArgumentException.
            if (providers.ContainsKey(protocolName) || !providers.TryAdd(protocolName, vfsProviderBase))
                throw new ArgumentException(licmh.cubxy(AlreadyRegisteredMessage, protocolName), "protocolName");
        }
        
        /// <summary>
        /// Removes the specified VFS provider for the given protocol.
        /// </summary>
        public static void Unregister(string protocolName)
        {
            if (protocolName == null)
                throw new ArgumentNullException("protocolName");

            // Removing a name that is not registered is ignored and raises no error.
            providers.TryRemove(protocolName, out var _);
        }

        /// <summary>
        /// Determines whether the specified path exists.
        /// </summary>
        public static bool Exists(dxtkw nodePath)
        {
            if (!nodePath.mmgzg)
                throw new ArgumentException("nodePath");

            var name = nodePath.nwdrw;

            var provider = GetProvider(name);
            return provider.nvocv(nodePath); // calling Exists() from the proper VFS provider
        }
        
        /// <summary>
        /// Returns a list of registered protocol names.
        /// </summary>
        public static IEnumerable<string> GetProtocolNames()
        {
            // ConcurrentDictionary.Keys and Values return snapshots, so callers do not see later
            // registrations.
            return providers.Keys;
        }

        /// <summary>
        /// Returns a list of registered <see cref="VfsProviderBase"/> objects.
        /// </summary>
        internal static IEnumerable<vnyuc> GetProviders()
        {
            return providers.Values;
        }

        /// <summary>
        /// Gets the default <see cref="IFileSystemOperations"/> implementation.
        /// </summary>
        public static ufwhl DefaultFileSystem => defaultFileSystem;
        
        // Returns a file system instance with a default root node path (or without a root node path - with absolute paths).
        private static readonly ufwhl defaultFileSystem = new gipqi();
    }
}
