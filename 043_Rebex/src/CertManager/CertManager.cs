using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
#nullable enable

namespace CertManager {
    /// <summary>
    /// Revocation control mode.
    /// </summary>

    public enum RevocationMode {

        /// <summary>
        /// Online is the first member, so it has value 0 and is what an uninitialized
        /// RevocationMode field or default(RevocationMode) holds.
        /// </summary>
        Online,

        /// <summary>
        /// Offline has the implicit value 1. Inserting a member above it would shift this value,
        /// which matters wherever the mode is stored or compared as a number.
        /// </summary>
        Offline
    }

    /// <summary>
    /// Certificate cache configuration.
    /// </summary>

    public struct CertificateCacheSettings {

        /// <summary>
        /// Gets or sets folder where certificates are stored to disk
        /// (<see langword="null"/> for memory-only cache).
        /// </summary>
        public string? CacheFolder;

        /// <summary>
        /// Gets or sets how long is the item kept in the cache, in minutes
        /// (can be overriden for each certificate by CRL/OCSP values).
        /// </summary>
        public int ItemLifetime;

        /// <summary>
        /// Gets or sets cache cleanup interval, in minutes.
        /// Use 0 to disable automatic cleanup.
        /// </summary>
        public int CleanupInterval;
    }


    /// <summary>
    /// Callback used to get certificates from an external source
    /// (e.g. Windows certificate store).
    /// </summary>
    public delegate euweh CertificateResolver(
        mbszk uri,
        IList<euweh> certificates
);
}
