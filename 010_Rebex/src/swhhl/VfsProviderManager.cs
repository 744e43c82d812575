namespace swhhl;

using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

/// <summary>
/// Process-wide registry of providers keyed by protocol name, shared through static state.
/// </summary>
internal static class VfsProviderManager
{
  /// <summary>
  /// Error message for <see cref="ArgumentException"/>.
  /// </summary>
  private const string AlreadyRegisteredMessage = "VFS provider already registered for protocol {0}.";

  /// <summary>
  /// Error message for <see cref="FileSystemException"/>.
  /// </summary>
  private const string NotRegisteredMessage = "VFS provider is not registered for protocol {0}.";

  /// <summary>
  /// Repository of providers.
  /// </summary>
  private static readonly uhvmp<string, jqsat> providers = new uhvmp<string, jqsat>(StringComparer.OrdinalIgnoreCase, 8);

  /// <summary>
  /// Repository of lazy custom FS providers.
  /// </summary>
  private static readonly uhvmp<Guid, lkytm<rzpef>> lazyProviders = new uhvmp<Guid, lkytm<rzpef>>(null, 8);

  /// <summary>
  /// Provides methods for querying the node state.
  /// </summary>
  private static readonly cmfxm nodeStateQuery = new xftbq();

  /// <summary>
  /// Returns the node addressed by <paramref name="nodePath"/> from the provider registered for its protocol.
  /// </summary>
  public static ntvjs GetNode(ghgjg nodePath)
  {
      // Paths for which tqmid is set are rejected before any provider is looked up.
      if (nodePath.tqmid)
          throw new ArgumentException(nameof(nodePath));

      return ((srpsr)VfsProviderManager.GetProvider(nodePath.ksebv)).aznbu(nodePath);
  }

  /// <summary>
  /// Returns provider registered for given protocol name; throws <see cref="FileSystemException"/> if not registered.
  /// </summary>
  public static jqsat GetProvider(string protocolName)
  {
      jqsat provider = VfsProviderManager.FindProvider(protocolName);
      if (provider == null)
      {
          throw new FileSystemException(uaoox.srcms(VfsProviderManager.NotRegisteredMessage, protocolName));
      }
      return provider;
  }

  /// <summary>
  /// Returns provider registered for given protocol name, or <paramref name="defaultProvider"/> if not registered.
  /// </summary>
  public static jqsat GetProviderOrDefault(string protocolName, jqsat defaultProvider)
  {
      jqsat provider = VfsProviderManager.FindProvider(protocolName);
      if (provider == null)
      {
          return defaultProvider;
      }
      return provider;
  }

  /// <summary>
  /// Returns provider registered for given protocol name, loading pending lazy providers if it is not found at first.
  /// Returns <see langword="null"/> if not registered.
  /// </summary>
  public static jqsat FindProvider(string protocolName)
  {
      jqsat provider;
      // A lookup miss triggers loading of pending lazy providers and one more lookup.
      VfsProviderManager.providers.oiopj(protocolName, out provider);

      if (provider == null)
      {
          VfsProviderManager.LoadLazyProviders();
          VfsProviderManager.providers.oiopj(protocolName, out provider);
      }
      return provider;
  }

  /// <summary>
  /// Registers a VFS provider by using <paramref name="protocolName"/> as an identifier.
  /// </summary>
  /// <param name="protocolName">The protocol name that identifies <paramref name="vfsProviderBase" />.</param>
  /// <param name="vfsProviderBase">The provider that is registered.</param>
  /// <exception cref="ArgumentNullException"><paramref name="protocolName"/> or <paramref name="vfsProviderBase"/> is <see langword="null" />.</exception>
  /// <exception cref="ArgumentException"><paramref name="protocolName" /> already exists in the providers registry.</exception>
  public static void RegisterProvider(string protocolName, jqsat vfsProviderBase)
  {
      if (protocolName == null)
          throw new ArgumentNullException(nameof(protocolName));

      if (vfsProviderBase == null)
          throw new ArgumentNullException(nameof(vfsProviderBase));

      // Fails when the name is already present or when ercux does not add the entry.
      if (VfsProviderManager.providers.tjiba(protocolName) || !VfsProviderManager.providers.ercux(protocolName, vfsProviderBase))
          throw new ArgumentException(uaoox.srcms(VfsProviderManager.AlreadyRegisteredMessage, protocolName), nameof(protocolName));
  }

  /// <summary>
  /// Removes registered VFS provider by using <paramref name="protocolName"/> as an identifier.
  /// </summary>
  /// <param name="protocolName">The protocol name that identifies the provider that is removed.</param>
  /// <remarks>Does nothing if <paramref name="protocolName"/> is not registered.</remarks>
  public static void UnregisterProvider(string protocolName)
  {
      if (protocolName == null)
          throw new ArgumentNullException(nameof(protocolName));

      // Lazy providers are loaded first so that one registered lazily under this name is also
      // removed.
      VfsProviderManager.LoadLazyProviders();

      jqsat removed;
      // A name that is not registered is ignored.
      VfsProviderManager.providers.kjvyi(protocolName, out removed);
  }

  /// <summary>
  /// Returns whether the node addressed by <paramref name="nodePath"/> exists in the provider registered for its protocol.
  /// </summary>
  public static bool NodeExists(ghgjg nodePath)
  {
      if (nodePath.tqmid)
          throw new ArgumentException(nameof(nodePath));

      return ((srpsr)VfsProviderManager.GetProvider(nodePath.ksebv)).tivyt(nodePath);
  }

  /// <summary>
  /// Removes all registered providers and all pending lazy providers.
  /// </summary>
  public static void Reset()
  {
      // Pending lazy providers are dropped without being loaded.
      VfsProviderManager.providers.zjhlv();
      VfsProviderManager.lazyProviders.zjhlv();
  }

  /// <summary>
  /// Returns <see cref="IEnumerable{T}"/> of registered protocol names.
  /// </summary>
  /// <returns>Instance of <see cref="IEnumerable{T}"/> containing registered protocol names.</returns>
  public static IEnumerable<string> GetProtocolNames()
  {
      VfsProviderManager.LoadLazyProviders();

      // Pending lazy providers are loaded first so their protocol names appear in the result.
      return VfsProviderManager.providers.hdnkn;
  }

  internal static IEnumerable<jqsat> GetProviders()
  {
      VfsProviderManager.LoadLazyProviders();

      return VfsProviderManager.providers.fxejn;
  }

  public static cmfxm NodeStateQuery => VfsProviderManager.nodeStateQuery;

  internal static void AddLazyProvider(lkytm<rzpef> lazyCustomFsProvider)
  {
      if (lazyCustomFsProvider == null)
          throw new ArgumentNullException(nameof(lazyCustomFsProvider));

      VfsProviderManager.lazyProviders.ercux(Guid.NewGuid(), lazyCustomFsProvider);
  }

  private static void LoadLazyProviders()
  {
      // Returns at once when nothing is pending, so repeated lookups stay cheap.
      if (VfsProviderManager.lazyProviders.xzzrm == 0)
          return;

      if (!VfsProviderManager.lazyProviders.qvyjc)
      {
          foreach (KeyValuePair<Guid, lkytm<rzpef>> keyValuePair in VfsProviderManager.lazyProviders.ffmkt())
          {
              lkytm<rzpef> removed;
              // Each entry is removed before its value is touched, so it is tried only once even
              // if it fails.
              VfsProviderManager.lazyProviders.kjvyi(keyValuePair.Key, out removed);

              if (!keyValuePair.Value.bewjn)
              {
                  try
                  {
                      // Reading the value is enough to create the lazy provider; it is expected to
                      // register itself.
                      _ = keyValuePair.Value.aeddk;
                  }
                  catch (Exception)
                  {
                  }
              }
          }
      }

      // Runs even when qvyjc skipped the loop above.
      VfsProviderManager.lazyProviders.xleyr();
  }
}
