using Rebex.Net;
using System;

namespace mytju
{
    /// <summary>
    /// Type representing certificate extension OID filters.
    /// </summary>
    internal struct OidFilters : IEquatable<OidFilters>
    {
        /// <summary>
        /// The certificate extension filters.
        /// </summary>
        public txedd<CertificateExtensionFilter> Filters
        {
            get
            {
                return this.filters;
            }
        }

        /// <summary>
        /// Whether is initialized yet.
        /// </summary>
        /// <returns>Returns true if initialized; otherwise false.</returns>
        public bool IsInitialized
        {
            get
            {
                return this.isInitialized;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OidFilters"/> struct.
        /// </summary>
        /// <param name="filters">Certificate extension filters.</param>
        public OidFilters(txedd<CertificateExtensionFilter> filters)
        {
            // An empty filter list is let through. Only vbrqz is refused.
            if (filters.vbrqz)
            {
                throw new ArgumentNullException(fs.gh(52538));
            }
            this.filters = filters;
            this.isInitialized = true;
        }

        /// <summary>
        /// Equality and hashing go only by the filters. The initialized flag is left out, so a
        /// default instance can equal a built one.
        /// </summary>
        public bool Equals(OidFilters other)
        {
            return this.Filters.Equals(other.Filters);
        }

        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is OidFilters)
            {
                return this.Equals((OidFilters)obj);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.Filters.GetHashCode();
        }

        /// <summary>
        /// Whether is initialized yet.
        /// </summary>
        [wbgkc]
        private readonly bool isInitialized;

        /// <summary>
        /// The certificate extension filters.
        /// </summary>
        [wbgkc]
        private readonly txedd<CertificateExtensionFilter> filters;
    }
}
