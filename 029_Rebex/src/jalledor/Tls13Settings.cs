/*
 * Holds the fixed settings of one TLS 1.3 endpoint: role, timeouts, allowed protocol versions and
 * scoped services. Every constructor ends in the four-argument one, which validates all arguments
 * before storing any. The shorter ones pass the one-element list {ioytb.xytnq} and hbaec.kabab, so
 * the version check is met.
 */
namespace jalledor
{
    using System;
    using System.Linq;

    using TlsVersions = System.Collections.Generic.IEnumerable<ioytb>;

    internal class Tls13Settings
    {
        private rldtd timeouts;

        private TlsVersions allowedTlsVersions;

        private hbaec scopedServices;

        private wbmin endPointRole;

        public Tls13Settings(wbmin endPointRole)
            : this(endPointRole, rldtd.cdjfk, new[] { ioytb.xytnq }, hbaec.kabab)
        {
        }

        public Tls13Settings(wbmin role, rldtd timeoutInfo)
            : this(role, timeoutInfo, new[] { ioytb.xytnq }, hbaec.kabab)
        {
        }

        public Tls13Settings(wbmin endPointRole, rldtd timeouts, TlsVersions allowedTlsVersions, hbaec scopedServices)
        {
            if (timeouts == null)
            {
                throw new ArgumentNullException(nameof(timeouts));
            }

            if (scopedServices == null)
            {
                throw new ArgumentNullException(nameof(scopedServices));
            }

            if (endPointRole == wbmin.lvzkt)
            {
                throw new ArgumentException("Invalid role value");
            }

            // A null sequence makes Any throw ArgumentNullException. Otherwise the list must
            // contain ioytb.xytnq, so {ioytb.xytnq} passes and an empty list fails.
            if (!allowedTlsVersions.Any(version => version == ioytb.xytnq))
            {
                throw new ArgumentException("Tls 1.3 version must be supported at least.");
            }

            this.EndPointRole = endPointRole;
            this.Timeouts = timeouts;
            // The sequence is kept by reference without a copy. Any has already enumerated it once
            // here, and a lazy sequence is enumerated again by each reader of AllowedTlsVersions.
            this.AllowedTlsVersions = allowedTlsVersions;
            this.ScopedServices = scopedServices;
        }

        public rldtd Timeouts
        {
            get => this.timeouts;
            private set => this.timeouts = value;
        }

        public TlsVersions AllowedTlsVersions
        {
            get => this.allowedTlsVersions;
            private set => this.allowedTlsVersions = value;
        }

        public hbaec ScopedServices
        {
            get => this.scopedServices;
            private set => this.scopedServices = value;
        }

        public wbmin EndPointRole
        {
            get => this.endPointRole;
            private set => this.endPointRole = value;
        }
    }
}
