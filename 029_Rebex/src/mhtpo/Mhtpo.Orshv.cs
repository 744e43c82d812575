/*
 * Carries the settings and working state for one handshake. The offered cipher suites, supported
 * named groups and signature algorithms are fixed at construction. Other options can be changed:
 * versions, key material, shared secrets, key exchange modes, and flags for client certificates,
 * hello retry, status request and downgrade. Most accessors call lzbti first, which calls
 * goabp.fhrvd once the instance is disposed; kztdd and ieyqg skip that check. Dispose releases the
 * nhrum handshake state through ulyvz, and uares builds a pdppy from the current kztdd.
 */
using System;
using System.Linq;

using Rebex.Utils;

namespace mhtpo
{
    /// <summary>
    /// TLS Handshake context and settings.
    /// </summary>
    internal class orshv : IDisposable
    {
        /// <summary>
        /// Specifies whether this instance has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Not set by the constructor; it keeps its default until ofkgr is assigned.
        /// </summary>
        private whwts keyMaterial;

        /// <summary>
        /// Starts as the two adlbq values sttki and vwoxo; assigning zdeat replaces the whole list.
        /// </summary>
        private didvb<adlbq> versions;

        /// <summary>
        /// Created in the constructor and released by Dispose through ulyvz; rnmkg returns it while
        /// this instance is not disposed.
        /// </summary>
        private nhrum handshakeState;

        /// <summary>
        /// Cipher suites offered to the peer.
        /// </summary>
        private readonly didvb<ldycc> offeredCipherSuites;
        /// <summary>
        /// Supported (known) named groups.
        /// </summary>
        private readonly didvb<aijra> supportedNamedGroups;
        /// <summary>
        /// Supported (known) signature algorithms.
        /// </summary>
        private readonly didvb<zsiev> supportedSignatureAlgorithms;

        /// <summary>
        /// Defaults: client certificate not required, hello retry allowed, status request not
        /// required. downgradeAllowed is copied from qskwh.xhyme once, at construction.
        /// </summary>
        private bool clientCertificateRequired;
        private bool helloRetryAllowed;
        private bool statusRequestRequired;
        private bool downgradeAllowed;
        /// <summary>
        /// Starts as gkzww&lt;nucwy&gt;.mqsqw and changes only through chepx.
        /// </summary>
        private gkzww<nucwy> applicationProtocols;

        /// <summary>
        /// Starts as didvb&lt;rerbp&gt;.agtgg until nvtlb assigns a list.
        /// </summary>
        private didvb<rerbp> sharedSecrets;

        private didvb<dbpot> keyExchangeModes;

        /// <summary>
        /// Derived once in the constructor by casting each offered cipher suite to ushort in the
        /// same order. Because offeredCipherSuites is readonly, the two lists stay in step.
        /// </summary>
        [ReadOnlyField]
        private didvb<ushort> cipherSuiteIds;
        /// <summary>
        /// Set from hzdqx.slqof at construction and replaceable through kztdd; uares reads it.
        /// </summary>
        private ulong timestamp;

        public orshv(didvb<ldycc> cipherSuites, didvb<aijra> namedGroups, didvb<zsiev> signatureAlgorithms)
        {
            // Each of the three lists is rejected with ArgumentException when its tacgp is set,
            // before any field is assigned.
            if (cipherSuites.tacgp)
                throw new ArgumentException(et.fi(54724), et.fi(54744));
            if (namedGroups.tacgp)
                throw new ArgumentException(et.fi(54724), et.fi(54765));
            if (signatureAlgorithms.tacgp)
                throw new ArgumentException(et.fi(54724), et.fi(54769));

            offeredCipherSuites = cipherSuites;
            supportedNamedGroups = namedGroups;

            // When qskwh.pdvqp is false, the named groups are passed through rkdjw.iznzx and
            // copied to an array. If none remain, construction fails, so in that mode yjqlb always
            // holds at least one group.
            if (!qskwh.pdvqp)
            {
                supportedNamedGroups = (didvb<aijra>)rkdjw.iznzx(namedGroups).ToArray();
                if (supportedNamedGroups.sozgo == 0)
                    throw new ArgumentException(et.fi(51725));
            }

            supportedSignatureAlgorithms = signatureAlgorithms;

            versions = (didvb<adlbq>)new[] { adlbq.sttki, adlbq.vwoxo };
            clientCertificateRequired = false;

            handshakeState = new nhrum();

            helloRetryAllowed = true;

            statusRequestRequired = false;

            downgradeAllowed = qskwh.xhyme;

            applicationProtocols = gkzww<nucwy>.mqsqw;

            sharedSecrets = didvb<rerbp>.agtgg;

            keyExchangeModes = (didvb<dbpot>)new[] { dbpot.xulfr, dbpot.ffmud };

            cipherSuiteIds = (didvb<ushort>)cipherSuites.Select(suite => (ushort)suite).ToArray();

            timestamp = hzdqx.slqof;
            disposed = false;
        }

        public whwts ofkgr
        {
            get
            {
                lzbti();

                return keyMaterial;
            }
            set
            {
                lzbti();

                keyMaterial = value;
            }
        }

        /// <summary>
        /// Gets or sets the list of supported or required TLS versions.
        /// </summary>
        public didvb<adlbq> zdeat
        {
            get
            {
                lzbti();

                return versions;
            }
            set
            {
                lzbti();

                versions = value;
            }
        }

        public gkzww<nucwy> chepx
        {
            get
            {
                lzbti();

                return applicationProtocols;
            }
            set
            {
                lzbti();

                applicationProtocols = value;
            }
        }

        /// <summary>
        /// Gets the cipher suites offered to the peer.
        /// </summary>
        public didvb<ldycc> mqocg
        {
            get
            {
                lzbti();

                return offeredCipherSuites;
            }
        }

        /// <summary>
        /// Gets the supported (known) named groups.
        /// </summary>
        public didvb<aijra> yjqlb
        {
            get
            {
                lzbti();

                return supportedNamedGroups;
            }
        }

        /// <summary>
        /// Gets the supported (known) signature algorithms.
        /// </summary>
        public didvb<zsiev> soekw
        {
            get
            {
                lzbti();

                return supportedSignatureAlgorithms;
            }
        }

        public bool qucfy
        {
            get
            {
                lzbti();

                return clientCertificateRequired;
            }
            set
            {
                lzbti();

                clientCertificateRequired = value;
            }
        }

        public bool qudcs
        {
            get
            {
                lzbti();

                return helloRetryAllowed;
            }
            set
            {
                lzbti();

                helloRetryAllowed = value;
            }
        }

        public bool amcty
        {
            get
            {
                lzbti();

                return statusRequestRequired;
            }
            set
            {
                lzbti();

                statusRequestRequired = value;
            }
        }

        public bool bgpdq
        {
            get
            {
                lzbti();

                return downgradeAllowed;
            }
            set
            {
                lzbti();

                downgradeAllowed = value;
            }
        }

        public didvb<rerbp> nvtlb
        {
            get
            {
                lzbti();

                return sharedSecrets;
            }
            set
            {
                lzbti();

                sharedSecrets = value;
            }
        }

        public didvb<dbpot> foyez
        {
            get
            {
                lzbti();

                return keyExchangeModes;
            }
            set
            {
                lzbti();

                keyExchangeModes = value;
            }
        }

        public ulong kztdd
        {
            get => timestamp;
            set => timestamp = value;
        }

        public didvb<ushort> ieyqg => cipherSuiteIds;

        public nhrum rnmkg
        {
            get
            {
                lzbti();

                return handshakeState;
            }
        }

        /// <summary>
        /// Disposes this instance and releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose returns here, so ulyvz runs on the handshake state at most once.
            if (disposed)
                return;

            lgxnz(true);
            disposed = true;
        }

        /// <summary>
        /// Called by Dispose with true, before disposed is set; with false it does nothing.
        /// </summary>
        protected virtual void lgxnz(bool disposing)
        {
            if (disposing)
            {
                // Free managed resources.

                handshakeState.ulyvz();
            }
        }

        /// <summary>
        /// Checks whether this class was disposed.
        /// </summary>
        protected virtual void lzbti()
        {
            if (disposed)
                goabp.fhrvd(GetType());
        }

        /// <summary>
        /// Builds a new pdppy from the kztdd value at the time of each call.
        /// </summary>
        public virtual pdppy uares()
        {
            return new pdppy(kztdd);
        }
    }
}
