using Rebex.DorviFen.Shared;
using System;

namespace przdo
{
    /// <summary>
    /// Represents a validated license information.
    /// </summary>
    public class LicenseInfo
    {
        /// <summary>
        /// Creates new instance of <see cref="LicenseInfo"/>.
        /// </summary>
        /// <param name="expirationDate">The date when the license expires.</param>
        /// <param name="buildVersion">The newest version the client can receive.</param>
        public LicenseInfo(DateTime expirationDate, VersionExt buildVersion)
        {
            // Both values are stored unchanged with no checks here, and neither property can be
            // changed after construction.
            ExpirationDate = expirationDate;
            BuildVersion = buildVersion;
        }

        /// <summary>
        /// A <see cref="DateTime"/> when the license expires.
        /// </summary>
        public DateTime ExpirationDate { get; }

        /// <summary>
        /// A <see cref="VersionExt"/> that represents the latest file version the user can receive.
        /// </summary>
        public VersionExt BuildVersion { get; }
    }
}
