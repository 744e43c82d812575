/*
 * Holds the settings and state for one negotiation. Cipher suites, named groups and signature
 * algorithms are fixed at construction, while the supported versions, clientRandom, transient
 * parameters, pre-shared keys, hash algorithms and flags can be replaced. The constructor rejects
 * empty inputs and fills every other field with a default. Most accessors call ThrowIfDisposed
 * first, but hmgoi and mjwad do not. Dispose releases the akrym holder through qxacs, and okgav
 * builds an elanw from the current hmgoi.
 */
using System;
using System.Linq;
using Rebex.Net;

namespace niwbg
{
    internal class ryliw : IDisposable
    {
        bool _isDisposed;
        private coihg clientRandom;
        private gaksa<xobxu> supportedVersions;
        private akrym _keys;

        private readonly gaksa<iycvy> _cipherSuites;
        private readonly gaksa<vydah> _namedGroups;
        private readonly gaksa<ydzvg> _signatureAlgorithms;

        private bool _allowUnsafeNegotiation;
        private bool _useRenegotiationIndicationExtension;
        private bool _useMasterSecretExtension;

        private bool _useSignedCertificateTimestampExtension;
        private zgxpz<TlsParameters> transientTlsParameters;
        private gaksa<tpvcr> _tlsPSK;
        private gaksa<tuhbs> _hashAlgorithms;
        /// <summary>
        /// Holds the ushort codes of the constructor's cipher suites, computed once. Because
        /// _cipherSuites is readonly, the two stay in step.
        /// </summary>
        [dbmns]
        private gaksa<ushort> _cipherSuiteCodes;
        private ulong _negotiationInfo;

        public ryliw(gaksa<iycvy> cipherSuites, gaksa<vydah> namedGroups, gaksa<ydzvg> signatureAlgorithms)
        {
            // The lists are checked in turn, so when several are empty the exception names the
            // first of cipherSuites, namedGroups and signatureAlgorithms.
            if (cipherSuites.ofrhu)
            {
                throw new ArgumentException("Collection cannot be empty.", "cipherSuites");
            }
            if (namedGroups.ofrhu)
            {
                throw new ArgumentException("Collection cannot be empty.", "namedGroups");
            }
            if (signatureAlgorithms.ofrhu)
            {
                throw new ArgumentException("Collection cannot be empty.", "signatureAlgorithms");
            }

            _cipherSuites = cipherSuites;
            _namedGroups = namedGroups;

            // Avoid using FFDH groups.
            if (!fxdsh.foakd)
            {
                // When fxdsh.foakd is false, the groups are filtered through pvkgl.ncnbn into a
                // new array. If nothing survives, the constructor throws, so _namedGroups is never
                // left empty.
                _namedGroups = pvkgl.ncnbn(namedGroups).ToArray();
                if (_namedGroups.crbou == 0)
                {
                    throw new ArgumentException("NamedGroups collection is empty after removing FFDH groups.");
                }
            }

            _signatureAlgorithms = signatureAlgorithms;

            // Defaults: both xobxu versions, unsafe negotiation off, renegotiation indication on,
            // the master secret extension off, and a fresh akrym holder that this object later
            // disposes.
            supportedVersions = new xobxu[] { xobxu.goabo, xobxu.japqs };
            _allowUnsafeNegotiation = false;
            _keys = new akrym();
            _useRenegotiationIndicationExtension = true;
            _useMasterSecretExtension = false;
            // Copied from fxdsh.ffwyo once, at construction. After that, only the tnrrg setter
            // changes this flag.
            _useSignedCertificateTimestampExtension = fxdsh.ffwyo;
            transientTlsParameters = zgxpz<TlsParameters>.kgujt;
            _tlsPSK = gaksa<tpvcr>.vfdrl;
            _hashAlgorithms = new tuhbs[]
            {
                tuhbs.hwrgn, tuhbs.cwnon
            };
            // The codes keep the order of cipherSuites. For example, a suite with numeric value 47
            // yields code 47.
            _cipherSuiteCodes = cipherSuites.Select(suite => (ushort)suite).ToArray();
            _negotiationInfo = tdezj.qejuk;
            _isDisposed = false;
        }

        /// <summary>
        /// clientRandom starts at its default value, because the constructor never assigns it.
        /// </summary>
        public coihg syeip
        {
            get
            {
                ThrowIfDisposed();
                return clientRandom;
            }
            set
            {
                ThrowIfDisposed();
                clientRandom = value;
            }
        }

        /// <summary>
        /// This setter and the ones below assign without the constructor's emptiness checks, so an
        /// empty collection can be stored after construction.
        /// </summary>
        public gaksa<xobxu> flxoo
        {
            get
            {
                ThrowIfDisposed();
                return supportedVersions;
            }
            set
            {
                ThrowIfDisposed();
                supportedVersions = value;
            }
        }

        public zgxpz<Rebex.Net.TlsParameters> acvqk
        {
            get
            {
                ThrowIfDisposed();
                return transientTlsParameters;
            }
            set
            {
                ThrowIfDisposed();
                transientTlsParameters = value;
            }
        }

        public gaksa<iycvy> fwjqz
        {
            get
            {
                ThrowIfDisposed();
                return _cipherSuites;
            }
        }

        public gaksa<vydah> pfgca
        {
            get
            {
                ThrowIfDisposed();
                return _namedGroups;
            }
        }

        public gaksa<ydzvg> jprbr
        {
            get
            {
                ThrowIfDisposed();
                return _signatureAlgorithms;
            }
        }

        public bool pqbhi
        {
            get
            {
                ThrowIfDisposed();
                return _allowUnsafeNegotiation;
            }
            set
            {
                ThrowIfDisposed();
                _allowUnsafeNegotiation = value;
            }
        }

        public bool gwcli
        {
            get
            {
                ThrowIfDisposed();
                return _useRenegotiationIndicationExtension;
            }
            set
            {
                ThrowIfDisposed();
                _useRenegotiationIndicationExtension = value;
            }
        }

        public bool joxwq
        {
            get
            {
                ThrowIfDisposed();
                return _useMasterSecretExtension;
            }
            set
            {
                ThrowIfDisposed();
                _useMasterSecretExtension = value;
            }
        }

        public bool tnrrg
        {
            get
            {
                ThrowIfDisposed();
                return _useSignedCertificateTimestampExtension;
            }
            set
            {
                ThrowIfDisposed();
                _useSignedCertificateTimestampExtension = value;
            }
        }

        public gaksa<tpvcr> zqjdh
        {
            get
            {
                ThrowIfDisposed();
                return _tlsPSK;
            }
            set
            {
                ThrowIfDisposed();
                _tlsPSK = value;
            }
        }

        public gaksa<tuhbs> sbwcs
        {
            get
            {
                ThrowIfDisposed();
                return _hashAlgorithms;
            }
            set
            {
                ThrowIfDisposed();
                _hashAlgorithms = value;
            }
        }

        /// <summary>
        /// Unlike most members, hmgoi reads and writes without ThrowIfDisposed, so it still works
        /// after Dispose.
        /// </summary>
        public ulong hmgoi
        {
            get
            {
                return _negotiationInfo;
            }
            set
            {
                _negotiationInfo = value;
            }
        }

        /// <summary>
        /// Also skips the disposal check, and returns the codes computed in the constructor.
        /// </summary>
        public gaksa<ushort> mjwad
        {
            get
            {
                return _cipherSuiteCodes;
            }
        }

        public akrym riiuy
        {
            get
            {
                ThrowIfDisposed();
                return _keys;
            }
        }

        /// <summary>
        /// Repeat calls return early, so _keys.qxacs runs at most once. The flag is set only after
        /// Dispose(true), so if that call throws, the object is not marked disposed.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }

            Dispose(true);
            _isDisposed = true;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _keys.qxacs();
            }
        }

        protected virtual void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                bhymh.yxzar(GetType());
            }
        }

        /// <summary>
        /// Each call builds a new elanw from the current hmgoi, with no disposal check.
        /// </summary>
        public virtual elanw okgav()
        {
            return new elanw(hmgoi);
        }
    }
}
