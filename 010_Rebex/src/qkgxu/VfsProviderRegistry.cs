using System;
using System.Collections.Generic;
using System.Linq;

namespace qkgxu
{
    /// <summary>
    /// VFS providers registry that manages VFS providers.
    /// </summary>
    internal static class VfsProviderRegistry
    {
        /// <summary>Registry of VFS providers by protocol name.</summary>
        private static readonly boaqs<string, wnhqu> providers = new(StringComparer.OrdinalIgnoreCase, 8);

        /// <summary>
        /// Message <c>VFS provider already registered for protocol {0}.</c>.
        /// </summary>
        private const string AlreadyRegisteredMessage = "VFS provider already registered for protocol {0}.";

        /// <summary>
        /// Message <c>VFS provider is not registered for protocol {0}.</c>.
        /// </summary>
        private const string NotRegisteredMessage = "VFS provider is not registered for protocol {0}.";

        /// <summary>Registry of lazily created providers.</summary>
        private static readonly boaqs<Guid, Lazy<xolgy>> lazyProviders = new(null, 8);

        /// <summary>Gets the node at the given path from the provider registered for its protocol.</summary>
        public static dveot GetNode(oqqju nodePath)
        {
            if (nodePath.dvzul)
            {
                throw new ArgumentException("nodePath");
            }

            // The path's protocol picks the provider; an unregistered protocol throws rather than
            // returning null.
            return ((ycwgg)GetProvider(nodePath.kikia)).jwezh(nodePath);
        }

        /// <summary>
        /// Gets VFS provider registered for protocol.
        /// </summary>
        /// <param name="protocolName">The protocol name.</param>
        /// <returns>VFS provider.</returns>
        /// <exception cref="sdrht">
        /// VFS provider for protocol <paramref name="protocolName" /> is not registered.
        /// </exception>
        public static wnhqu GetProvider(string protocolName)
        {
            wnhqu vfsProviderBase = FindProvider(protocolName);
            return vfsProviderBase ?? throw new sdrht(dxcxl.xvfki(NotRegisteredMessage, protocolName));
        }

        /// <summary>
        /// Gets VFS provider registered for protocol.
        /// </summary>
        /// <param name="protocolName">The protocol name.</param>
        /// <param name="defaultVfsProvider">The default VFS provider.</param>
        /// <returns>VFS provider.</returns>
        public static wnhqu GetProviderOrDefault(string protocolName, wnhqu defaultVfsProvider)
        {
            wnhqu vfsProviderBase = FindProvider(protocolName);
            return vfsProviderBase ?? defaultVfsProvider;
        }

        /// <summary>
        /// Gets VFS provider registered for protocol.
        /// </summary>
        /// <param name="protocolName">The protocol name.</param>
        /// <returns>VFS provider or <c>null</c>.</returns>
        public static wnhqu FindProvider(string protocolName)
        {
            // Direct lookup first; lazy providers are created only on a miss, on the assumption
            // that creating them registers themselves.
            providers.mnela(protocolName, out wnhqu vfsProviderBase);
            if (vfsProviderBase is null)
            {
                InitializeLazyProviders();
                providers.mnela(protocolName, out vfsProviderBase);
            }

            return vfsProviderBase;
        }

        /// <summary>
        /// Registers VFS provider for protocol.
        /// </summary>
        /// <param name="protocolName">The protocol name.</param>
        /// <param name="vfsProviderBase">The VFS provider.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="protocolName" /> is null or <paramref name="vfsProviderBase" /> is null.
        /// </exception>
        /// <exception cref="T:System.ArgumentException">
        /// VFS provider for protocol <paramref name="protocolName" /> is already registered.
        /// </exception>
        public static void Register(string protocolName, wnhqu vfsProviderBase)
        {
            if (protocolName == null)
            {
                throw new ArgumentNullException("protocolName");
            }

            if (vfsProviderBase is null)
            {
                throw new ArgumentNullException("vfsProviderBase");
            }

            // Rejects a protocol that is present, compared without case, and also one whose insert
            // fails.
            if (providers.xebaq(protocolName) || !providers.ianjf(protocolName, vfsProviderBase))
            {
                throw new ArgumentException(dxcxl.xvfki(AlreadyRegisteredMessage, protocolName), "protocolName");
            }
        }

        /// <summary>
        /// Unregisters VFS provider registered for protocol.
        /// </summary>
        /// <param name="protocolName">The protocol name.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="protocolName" /> is null.
        /// </exception>
        public static void Unregister(string protocolName)
        {
            if (protocolName == null)
            {
                throw new ArgumentNullException("protocolName");
            }

            // Lazy providers are created first so one cannot register the protocol again after it
            // has been removed.
            InitializeLazyProviders();
            // Removing a protocol that is not registered does nothing.
            providers.tarht(protocolName, out wnhqu _);
        }

        /// <summary>
        /// Checks whether the node at the given path exists.
        /// </summary>
        /// <param name="nodePath">The VFS Node path.</param>
        /// <returns><c>true</c> if the node exists, <c>false</c> if not.</returns>
        public static bool Exists(oqqju nodePath)
        {
            if (nodePath.dvzul)
            {
                throw new ArgumentException("nodePath");
            }

            return ((ycwgg)GetProvider(nodePath.kikia)).pgciy(nodePath);
        }

        /// <summary>
        /// Clears the VFS provider registries.
        /// </summary>
        public static void Clear()
        {
            providers.gtohm();
            // Pending lazy registrations are dropped too, so their providers are never created.
            lazyProviders.gtohm();
        }

        /// <summary>
        /// Gets the registered protocol names.
        /// </summary>
        /// <returns> A collection of registered protocol names. </returns>
        public static IEnumerable<string> GetProtocolNames()
        {
            InitializeLazyProviders();
            // Lazy providers are created first so the names include them.
            return providers.omqzf;
        }

        internal static IEnumerable<wnhqu> GetProviders()
        {
            InitializeLazyProviders();
            return providers.tukfq;
        }

        /// <summary> Get default process vfs provider.</summary>
        public static jgflq ProcessProvider { get; } = new uvuyv();

        /// <summary>
        /// Registers a lazily created provider.
        /// </summary>
        /// <param name="lazyCustomFsProvider">The lazily created provider.</param>
        internal static void RegisterLazy(Lazy<xolgy> lazyCustomFsProvider)
        {
            if (lazyCustomFsProvider == null)
            {
                throw new ArgumentNullException("lazyCustomFsProvider");
            }

            // A fresh key per call, so the same lazy object can be queued twice; it is still
            // created only once.
            lazyProviders.ianjf(Guid.NewGuid(), lazyCustomFsProvider);
        }

        /// <summary>
        /// Initializes all lazily registered providers.
        /// </summary>
        private static void InitializeLazyProviders()
        {
            // Nothing is pending, so the state below is not touched.
            if (lazyProviders.ugtkr == 0)
            {
                return;
            }

            // Guards against running again while it is already running, since creating a provider
            // can call back into the registry.
            if (!lazyProviders.skcmp)
            {
                foreach (KeyValuePair<Guid, Lazy<xolgy>> registration in lazyProviders.lzufg())
                {
                    // The entry is removed before its value is created, so a nested call does not
                    // create it again.
                    lazyProviders.tarht(registration.Key, out Lazy<xolgy> _);

                    if (!registration.Value.IsValueCreated)
                    {
                        _ = registration.Value.Value;
                    }
                }
            }

            // Runs even when the loop is skipped.
            lazyProviders.rsgvp();
        }
    }
}
