/*
 * Exposes an IFileSystemProvider through one read-only property. That provider interface, declared
 * with the common types, offers path-based listing, opening, creating, deleting, moving, copying
 * and volume queries.
 */
namespace swhhl {
    using Rebex.Security.Authentication;
    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;
    using Rebex.Security.Cryptography.Pkcs;

    internal interface IFileSystemProviderSource {
        #region Properties

        IFileSystemProvider FileSystem {
            get;
        }

        #endregion Properties
    }
}
