using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using mhtpo.gotrh;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace mhtpo
{
    /// <summary>
    /// Represents collection of X.509 certificates used for searching, enumerating or storage organization.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <see cref="T:CertificateStore"/> class represents collection of X.509 certificates. This class is intended
    /// for certificate management, lookup or searching.
    /// </para>
    /// </remarks>
    public sealed partial class dqonn : IDisposable, IEnumerable<ugbwt>, IEnumerable
    {
        private IntPtr storeHandle; // HCERTSTORE

        /// <summary>
        /// Gets the operating system handle of certificate store.
        /// </summary>
        /// <value>
        /// The operating system certificate store handle (HCERTSTORE).
        /// </value>
        public IntPtr dkrxy
        {
            get
            {
                return storeHandle;
            }
        }

        private Dictionary<aykym, object> knownCertificates;

        private bool disposed;

        /// <summary>
        /// Value 2 is the expiry option bit tested in matchesOptions.
        /// </summary>
        private const apgid ExcludeExpired = (apgid)2;

        private const int PreferCngKeyStorage = 0x100;
        private const int AlwaysCngKeyStorage = 0x200;
        private const int NoPersistKey = 0x8000;

        internal string jhohx
        {
            get { return openedStoreName; }
        }

        /// <summary>
        /// Certificates are added to the given collection; on the native path they come from a full
        /// search of the store.
        /// </summary>
        internal void wcwst(X509Certificate2Collection collection)
        {
            if (isqmt.agnov)
            {
                foreach (var cert in hodqj(apgid.tmtww)) collection.Add(cert.yvmsg());
                return;
            }
            foreach (var entry in entries) collection.Add(entry.eyhpq());
        }
        private static List<ynjcz> toEntries(X509Certificate2Collection certificates)
        {
            var ret = new List<ynjcz>();
            // Entries built from an existing store have no fingerprint.
            foreach (var cert in certificates) ret.Add(new ynjcz(cert, (nbmst)null));
            return ret;
        }

        private readonly string openedStoreName;
        private readonly tbfel openedLocation;
        internal tbfel trejv { get { return openedLocation; } }
        private static string getStoreName(vkhbz rawStoreName)
        {
            switch (rawStoreName)
            {
                case vkhbz.qocko: return bd.bt(235);
                case vkhbz.vvmgz: return bd.bt(231);
                case vkhbz.hhlnf: return bd.bt(240);
                case vkhbz.jgwps: return bd.bt(243);
                case vkhbz.kampp: return bd.bt(206);
                case vkhbz.ifdsy: return bd.bt(193);
                case vkhbz.psdio: return bd.bt(198);
                case vkhbz.ftjrv: return bd.bt(212);
                default: throw new ArgumentException(bd.bt(37), bd.bt(9));
            }
        }

        private static string normalizeStoreName(string name)
        {
            // Names are mapped only where ldzbf holds; elsewhere the name is passed on unchanged.
            if (!chxxr.ldzbf) return name;
            // Names are compared after lowering them with the invariant culture, so the mapping
            // does not depend on the current culture.
            string lower = name.ToLower(CultureInfo.InvariantCulture);
            if (lower == bd.bt(3)) return bd.bt(235);
            if (lower == bd.bt(31)) return bd.bt(240);
            if (lower == bd.bt(18)) return bd.bt(243);
            if (lower == bd.bt(109)) return bd.bt(206);
            // Both names map to the same store, and which store depends on the platform conditions
            // also used in myOpen.
            if (lower == bd.bt(96) || lower == bd.bt(101))
                return chxxr.cuvpv && (chxxr.sekbl || chxxr.jtaqq || chxxr.kkfxj) ? bd.bt(193) : bd.bt(123);
            return name;
        }
        /// <summary>
        /// Initializes a new instance of the Rebex.Security.Certificates.CertificateStore class using the specified
        /// store and store location name.
        /// </summary>
        /// <param name="storeName">The certificate store name to open.</param>
        /// <param name="location">The storage location for the certificate store.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when the <paramref name="storeName"/> parameter is a null reference (Nothing in Visual Basic).
        /// </exception>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when the <paramref name="storeName"/> parameter is an empty string, or <paramref name="location"/>
        /// parameter has invalid value like 0.
        /// </exception>
        /// <exception cref="T:Rebex.Security.Certificates.TargetFrameworkNotSupportedException">
        /// Thrown when the platform does not support certain storage locations.
        /// </exception>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when requested certificate store cannot be opened.
        /// </exception>
        public dqonn(string storeName, tbfel location)
        {
            if (storeName == null) throw new ArgumentNullException(bd.bt(9));
            if (storeName.Length == 0) throw new ArgumentException(bd.bt(113), bd.bt(9));
            // A location of 0 is refused before any store is opened.
            if (location == 0) throw new ArgumentException(bd.bt(67), bd.bt(427));
            // The normalized name is stored, so jhohx gives the name that was really opened.
            storeName = normalizeStoreName(storeName);
            openedStoreName = storeName;
            openedLocation = location;
            // When agnov holds, the store is opened through crypt32 with a native handle and no
            // X509Store or entries list exists.
            if (isqmt.agnov)
            {
                myOpenXPStore(storeName, location);
                return;
            }
            clrStore = myOpen(storeName, location, true);
            // The entries list is filled from the store once at open, so the in-memory list
            // reflects the store at that time.
            entries = toEntries(clrStore.Certificates);
        }

        /// <summary>
        /// Initializes a new instance of the Rebex.Security.Certificates.CertificateStore class using
        /// well-known store name.
        /// </summary>
        /// <param name="storeName">The certificate store name to open.</param>
        /// <param name="location">The storage location for the certificate store.</param>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when the <paramref name="storeName"/> parameter is an empty string.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when the <paramref name="storeName"/> parameter is a null reference (Nothing in Visual Basic).
        /// </exception>
        /// <exception cref="T:Rebex.Security.Certificates.TargetFrameworkNotSupportedException">
        /// Thrown when the platform does not support certain storage locations.
        /// </exception>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when requested certificate store cannot be opened.
        /// </exception>
        public dqonn(vkhbz storeName,
            tbfel location) : this(getStoreName(storeName), location)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Rebex.Security.Certificates.CertificateStore class using
        /// specified store and store location name.
        /// </summary>
        /// <param name="storeName">The certificate store name to open.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when the <paramref name="storeName"/> parameter is a null reference (Nothing in Visual Basic).
        /// </exception>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when the <paramref name="storeName"/> parameter is an empty string, or <paramref name="location"/>
        /// parameter has invalid value like 0.
        /// </exception>
        /// <exception cref="T:Rebex.Security.Certificates.TargetFrameworkNotSupportedException">
        /// Thrown when the platform does not support certain storage locations.
        /// </exception>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when requested certificate store cannot be opened.
        /// </exception>
        public dqonn(string storeName) : this(storeName, tbfel.xnprz)
        {
        }
        /// <summary>
        /// Initializes a new instance of the Rebex.Security.Certificates.CertificateStore class using
        /// specified store and store location name.
        /// </summary>
        /// <param name="storeName">The certificate store name to open.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when the <paramref name="storeName"/> parameter is a null reference (Nothing in Visual Basic).
        /// </exception>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="location"/>
        /// parameter has invalid value like 0.
        /// </exception>
        /// <exception cref="T:Rebex.Security.Certificates.TargetFrameworkNotSupportedException">
        /// Thrown when the platform does not support certain storage locations.
        /// </exception>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when requested certificate store cannot be opened.
        /// </exception>
        public dqonn(vkhbz storeName) : this(getStoreName(storeName), tbfel.xnprz)
        {
        }

        /// <summary>
        /// Opens the specified certificate store.
        /// </summary>
        /// <param name="storeName">Name of the store.</param>
        /// <param name="location">The location.</param>
        /// <param name="createNew">if set to <c>true</c> then store is opened for writing.</param>
        /// <returns>The opened store.</returns>
        private static X509Store myOpen(string storeName, tbfel location, bool createNew)
        {
            StoreLocation sloc;
            switch (location)
            {
                case tbfel.facgb:
                    sloc = StoreLocation.LocalMachine;
                    break;
                case tbfel.xnprz:
                    sloc = StoreLocation.CurrentUser;
                    break;
                default:
                    throw new gphhs(bd.bt(420));
            }
            // ReadWrite is asked for only when createNew is true; otherwise the store is
            // read-only.
            OpenFlags modeFlags = createNew ? OpenFlags.ReadWrite : OpenFlags.ReadOnly;
            if (chxxr.waucw)
            {
                // Under waucw only the known store names can be opened; any other name throws
                // before an open is tried.
                if (!isKnownStore(storeName, location))
                {
                    throw new gphhs(ecorg.mxocm(bd.bt(484), storeName));
                }
            }
            else
            {
                // Only existing stores are opened, so a mistyped name fails and does not create a
                // store.
                modeFlags |= OpenFlags.OpenExistingOnly;
                // This store is opened read-only under these platform conditions, even when
                // writing was asked for.
                if (storeName.Equals(bd.bt(96), StringComparison.OrdinalIgnoreCase)
                    && chxxr.cuvpv && (chxxr.sekbl || chxxr.jtaqq || chxxr.kkfxj)) modeFlags &= ~OpenFlags.ReadWrite;
            }
            try
            {
                X509Store retVal = new X509Store(storeName, sloc);
                retVal.Open(modeFlags);
                return retVal;
            }
            catch (CryptographicException e)
            {
                // Open failures are wrapped with the store name and keep the original exception.
                throw new gphhs(ecorg.mxocm((bd.bt(303)), storeName), e);
            }
        }

        private X509Store clrStore;

        private List<ynjcz> entries;

        /// <summary>
        /// Imports a list of certificates into an instance of the
        /// Rebex.Security.Certificates.CertificateStore class. If
        /// a certificate already exists in the target certificate collection,
        /// then that certificate is silently overwritten.
        /// </summary>
        /// <param name="certificates">The list of certificates to import.</param>
        /// <exception cref="T:Rebex.Security.Certificates.TargetFrameworkNotSupportedException">
        /// Thrown when the platform does not support required functions.
        /// </exception>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when error occurs during certificate import.
        /// </exception>
        internal dqonn(IEnumerable<ugbwt> certificates)
            : this((IEnumerable)certificates)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Rebex.Security.Certificates.CertificateStore class using
        /// specified list of X.509 certificates. Certificates are stored in memory-based
        /// instance of a certificate store, hence this instance is ideal for certificate
        /// lookup tasks.
        /// </summary>
        /// <param name="certificates">The certificates to put into returned object.</param>
        /// <exception cref="T:Rebex.Security.Certificates.TargetFrameworkNotSupportedException">
        /// Thrown when the platform does not support required functions.
        /// </exception>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when error occurs during certificate import.
        /// </exception>
        public dqonn(ICollection certificates)
            : this((IEnumerable)certificates)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Rebex.Security.Certificates.CertificateStore class using
        /// specified list of X.509 certificates. Certificates are stored in memory-based
        /// instance of a certificate store, hence this instance is ideal for certificate
        /// lookup tasks.
        /// </summary>
        /// <param name="certificates">The certificates to put into returned object.</param>
        /// <exception cref="T:Rebex.Security.Certificates.TargetFrameworkNotSupportedException">
        /// Thrown when the platform does not support required functions.
        /// </exception>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when error occurs during certificate import.
        /// </exception>
        private dqonn(IEnumerable certificates)
            : this()
        {
            if (certificates == null) throw new ArgumentNullException(bd.bt(3344));
            // The flag is set only after every certificate has been added, so a failure part way
            // through disposes the half-built store.
            bool doRethrow = false;
            try
            {
                bozam(certificates);
                doRethrow = true;
            }
            finally
            {
                if (!doRethrow) Dispose();
            }
        }

        /// <summary>
        /// Converts <see cref="T:System.IntPtr"/> instance to corresponding native Windows certificate store object.
        /// </summary>
        /// <param name="store">
        /// The handle of certificate store (HCERTSTORE).
        /// </param>
        /// <param name="memoryBased">
        /// If set to <c>true</c> then the store is treated as memory-based.
        /// </param>
        [SecurityCritical]
        internal dqonn(IntPtr store, bool memoryBased)
        {
            storeHandle = store;
            // Only a memory-based store gets a tracking dictionary; otherwise certificates are not
            // tracked.
            if (memoryBased) knownCertificates = new Dictionary<aykym, object>();
        }

        /// <summary>
        /// Initializes a new instance of the Rebex.Security.Certificates.CertificateStore class using
        /// empty memory-based certificate store.
        /// This is intended to allow memory-based certificate storage and checks.
        /// </summary>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when certificate store handle cannot be obtained.
        /// </exception>
        internal dqonn()
        {
            if (isqmt.agnov) myOpenXP();
            else entries = new List<ynjcz>();
        }
        private static bool isKnownStore(string storeName, tbfel location)
        {
            if (!chxxr.ldzbf) return true;
            if (location != tbfel.xnprz && location != tbfel.facgb) return false;
            string lower = storeName.ToLower(CultureInfo.InvariantCulture);
            return lower == bd.bt(3)
                || lower == bd.bt(31)
                || lower == bd.bt(18)
                || lower == bd.bt(109)
                || lower == bd.bt(101)
                || lower == bd.bt(96);
        }
        /// <summary>
        /// Checks if specified store is readable and exists.
        /// </summary>
        /// <param name="storeName">The name of certificate store.</param>
        /// <param name="location">The storage location.</param>
        /// <returns>
        /// <c>true</c> when specified certificate store exists and can be opened
        /// for reading, <c>false</c> otherwise.
        /// </returns>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="storeName"/> parameter has invalid value,
        /// or when <paramref name="location"/> parameter has invalid (0) value.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="storeName"/> is a null reference.
        /// </exception>
        public static bool oqybj(string storeName, tbfel location)
        {
            if (storeName == null) throw new ArgumentNullException(bd.bt(9));
            if (storeName.Length == 0) throw new ArgumentException(bd.bt(113), bd.bt(9));
            if (isqmt.agnov) return myExistsXP(storeName, location);
            storeName = normalizeStoreName(storeName);
            // A name outside the known set gives false without trying to open it.
            if (!isKnownStore(storeName, location)) return false;
            try
            {
                // The store is opened read-only for this check, so no write access is needed and
                // nothing is created.
                mhtpo.dqonn.myOpen(storeName, location, false).Close();
                return true;
            }
            catch (CryptographicException e)
            {
                // not found is not a failure
#pragma warning disable 162
                if (chxxr.ldzbf) return false;
#pragma warning restore 162
                // Error 2 (file not found) means the store does not exist and is not reported as a
                // failure.
                if (Marshal.GetLastWin32Error() == 2) return false;
                throw new gphhs(e.Message, e);
            }
        }

        /// <summary>
        /// Checks if specified store is readable and exists.
        /// </summary>
        /// <param name="storeName">The well-known certificate store name.</param>
        /// <param name="location">The storage location.</param>
        /// <returns>
        /// <c>true</c> when specified certificate store exists and can be opened
        /// for reading, <c>false</c> otherwise.
        /// </returns>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="storeName"/> parameter has invalid value,
        /// or when <paramref name="location"/> parameter has invalid (0) value.
        /// </exception>
        public static bool wwkze(vkhbz storeName, tbfel location)
        {
            return oqybj(getStoreName(storeName), location);
        }

        /// <summary>
        /// Checks if specified store is readable and exists.
        /// </summary>
        /// <param name="storeName">The certificate store name.</param>
        /// <returns>
        /// <c>true</c> when specified certificate store exists and can be opened
        /// for reading, <c>false</c> otherwise.
        /// </returns>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="storeName"/> parameter has invalid value.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="storeName"/> is a null reference.
        /// </exception>
        public static bool mcfqo(string storeName)
        {
            return oqybj(storeName, tbfel.xnprz);
        }

        /// <summary>
        /// Checks if specified store is readable and exists.
        /// </summary>
        /// <param name="storeName">The well-known certificate store name.</param>
        /// <returns>
        /// <c>true</c> when specified certificate store exists and can be opened
        /// for reading, <c>false</c> otherwise.
        /// </returns>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="storeName"/> parameter has invalid value.
        /// </exception>
        public static bool skimp(vkhbz storeName)
        {
            return oqybj(getStoreName(storeName), tbfel.xnprz);
        }

        // for backwards compatibility
        [Obsolete("This method has been deprecated. Please use Add method instead.", false)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void oohtr(ugbwt cert) { myAdd(cert, false); }

        internal void bozam(IEnumerable certificates)
        {
            foreach (object item in certificates)
            {
                // Null items and items that are not certificates stop the import with an error;
                // certificates added before that stay in.
                if (item == null) throw new gphhs(bd.bt(283));
                var cert = item as ugbwt;
                if (cert == null) throw new gphhs(bd.bt(371));
                uzpzg(cert);
            }
        }

        /// <summary>
        /// Adds the specified certificate in the Rebex.Security.Certificates.CertificateStore.
        /// If the certificate is already added, then it is replaced.
        /// </summary>
        /// <param name="cert">The certificate to add</param>
        /// <exception cref="T:Rebex.Security.Certificates.TargetFrameworkNotSupportedException">
        /// Thrown when the platform does not support required store features.
        /// </exception>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when an error occurs while adding a certificate in
        /// store.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="cert "/>is a null reference (Nothing in Visual Basic).
        /// </exception>
        public void uzpzg(ugbwt cert)
        {
            myAdd(cert, true);
        }

        private void myAdd(ugbwt cert, bool replace)
        {
            if (cert == null) throw new ArgumentNullException(bd.bt(3633));
            ValidateDisposed();
            if (isqmt.agnov) { myAddXP(cert, replace); return; }
            // When replacing, the old copy is removed first, so entries never holds the same
            // thumbprint twice.
            if (replace) gbhwi(cert); // avoid duplicates
            nbmst fingerprint = null;
            if (chxxr.hutni) fingerprint = cert.tfqqb();
            if (clrStore != null)
            {
                if (chxxr.hutni && fingerprint != null)
                {
                    string friendlyName = cert.nklos();
                    // The friendly name is recorded under the fingerprint before the certificate
                    // goes into the system store.
                    neeyu.rzuqv(fingerprint, friendlyName, okwij.cgslp);
                }
                clrStore.Add(cert.yvmsg());

            }
            // Entries is updated even with no X509Store behind it, because the memory-based store
            // lives only in this list.
            entries.Add(new ynjcz(cert.yvmsg(), fingerprint));
        }

        /// <summary>
        /// Removes the specified certificate from the Rebex.Security.Certificates.CertificateStore. If the certificate is not
        /// present in the collection, then the call is silently ignored.
        /// </summary>
        /// <param name="cert">The certificate to remove.</param>
        /// <exception cref="T:Rebex.Security.Certificates.TargetFrameworkNotSupportedException">
        /// Thrown when the platform does not support required store features.
        /// </exception>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when an error occurs while removing the certificate from the store.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="cert"/> is a null reference (Nothing in Visual Basic).
        /// </exception>
        public void gbhwi(ugbwt cert)
        {
            if (cert == null) throw new ArgumentNullException(bd.bt(3633));
            ValidateDisposed();
            if (isqmt.agnov) { myRemoveXP(cert); return; }

            // remove from X509Store
            if (clrStore != null) clrStore.Remove(cert.yvmsg());

            // remove from internal data structures
            byte[] thumbprint = cert.jcsha();
            // Every entry with a matching thumbprint is removed, and the index steps back so the
            // entry that moves into the gap is still checked.
            for (int i = 0; i < entries.Count; i++)
            {
                if (!entries[i].pbmuf(thumbprint)) continue;
                entries.RemoveAt(i);
                i--;
            }
        }

        private static bool matchesOptions(ugbwt cert, apgid options)
        {
            // option 'excludeExpired'
            if (((long)options & 2) != 0)
            {
                // Bit 2 means the certificate must pass the validity check mggls.
                if (!cert.mggls()) return false;
            }

            // option 'requirePrivateKey'
            if (((long)options & 1) != 0)
            {
                // Bit 1 means the certificate must pass culdy.
                if (!cert.culdy()) return false;
            }

            string[] ext = cert.ifmyq();

            // A certificate with no usage list matches any usage request.
            if (ext == null) return true; // no extension

            // Once the expiry and private-key bits are checked, only the two usage bits are kept
            // for the usage test.
            options &= apgid.cnbzm | apgid.aalue; // apply mask

            apgid uses = apgid.tmtww;

            for (int i = 0; i < ext.Length; i++)
            {
                string usage = ext[i];
                if (usage == bd.bt(702))
                {
                    uses |= apgid.aalue;
                }
                else if (usage == bd.bt(640))
                {
                    uses |= apgid.cnbzm;
                }
                else if (usage == bd.bt(658))
                {
                    // This usage entry grants both usage bits at once.
                    uses |= apgid.aalue | apgid.cnbzm;
                }

                // Usages add up across entries, so a certificate matches as soon as the ones seen
                // so far cover every requested bit.
                if ((options & uses) == options) return true;
            }

            // This check also covers an empty usage list, and it passes when no usage bit was
            // asked for.
            if ((options & uses) == options) return true;
            // request not matched
            return false;
        }

        private void findByName(ArrayList results, string name, apgid options)
        {
            ValidateDisposed();
            if (isqmt.agnov)
            {
                bkoxs(results, name, options); return;
            }
            foreach (ynjcz m in entries)
            {
                // Each entry yields a certificate object tied to this store before the filters
                // run.
                ugbwt cert = m.owech(this);
                // A null name matches every certificate, which is how hodqj lists the whole store.
                if (name != null && !cert.ceiwx(name)) continue;
                if (!matchesOptions(cert, options)) continue;
                results.Add(cert);
            }
        }

        private void findByCertificate(ArrayList col, ugbwt cert, apgid opts)
        {
            if (isqmt.agnov)
            {
                ffrtm(col, cert, opts);
                return;
            }
            byte[] cert_thumbprint = cert.jcsha();
            foreach (ynjcz m in entries)
            {
                if (!m.pbmuf(cert_thumbprint)) continue;
                ugbwt mm = m.owech(this);
                if (!matchesOptions(mm, opts)) continue;
                col.Add(mm);
            }
        }

        private void findByKeyHandle(ArrayList col, lrqxi handle, byte[] keyIdentifier, apgid options)
        {
            if (isqmt.agnov) { dutou(col, handle, keyIdentifier, options); return; }
            byte[] key_handle = handle.kguvl();
            foreach (ynjcz m in entries)
            {
                if (!m.flilk(key_handle)) continue;
                ugbwt n = m.owech(this);
                // A key identifier, when given, must match the certificate's own identifier as
                // well as the key handle.
                if (keyIdentifier != null && !dfbye.icwda(n.xqcku(), keyIdentifier)) continue;
                if (!matchesOptions(n, options)) continue;
                col.Add(n);
            }
        }

        private void findByNameAndKeyId(cxrxw name, byte[] publicKeyIdentifier, ArrayList results, apgid options)
        {
            if (isqmt.agnov)
            {
                idywi(name, publicKeyIdentifier, results, options);
                return;
            }
            foreach (ynjcz m in entries)
            {
                ugbwt cert = m.owech(this);
                // The name argument is not used here; only the public key identifier and the
                // options decide a match.
                if (dfbye.icwda(cert.qxsjn(), publicKeyIdentifier) && matchesOptions(cert, options))
                    results.Add(cert);
            }
        }

        /// <summary>
        /// Gets a list of all certificates in this Rebex.Security.Certificates.CertificateStore
        /// that match specified criteria.
        /// </summary>
        /// <param name="name">The X.509 certificate name.</param>
        /// <param name="publicKeyIdentifier">The public key identifier.</param>
        /// <param name="options">The search options.</param>
        /// <returns>Array with X.509 certificates.</returns>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="options" /> parameter specifies invalid values.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="publicKeyIdentifier"/> is a null reference (Nothing in Visual Basic).
        /// </exception>
        public ugbwt[] ntdci(cxrxw name, byte[] publicKeyIdentifier, apgid options)
        {
            // A null key identifier is refused, since matching is done only on it.
            if (publicKeyIdentifier == null) throw new ArgumentNullException(bd.bt(8771));
            var m = new ArrayList();
            findByNameAndKeyId(name, publicKeyIdentifier, m, options);
            return (ugbwt[])m.ToArray(typeof(ugbwt));
        }

        /// <summary>
        /// Gets a list of all certificates in this Rebex.Security.Certificates.CertificateStore
        /// that match specified criteria.
        /// </summary>
        /// <param name="handle">The asymmetric key handle.</param>
        /// <param name="options">The search options.</param>
        /// <returns>Array with X.509 certificates.</returns>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="options" /> parameter specifies invalid values.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="handle"/> is a null reference (Nothing in Visual Basic).
        /// </exception>
        public ugbwt[] mgklk(lrqxi handle, apgid options)
        {
            if (handle == null) throw new ArgumentNullException(bd.bt(750));
            return myFindByKeyHandle(new lrqxi[] { handle }, null, options);
        }

        /// <summary>
        /// Gets a list of all certificates in this Rebex.Security.Certificates.CertificateStore
        /// that match specified criteria.
        /// </summary>
        /// <param name="handle">The asymmetric key handle.</param>
        /// <param name="keyIdentifier">The key identifier.</param>
        /// <param name="options">The search options.</param>
        /// <returns>Array with X.509 certificates.</returns>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="options" /> parameter specifies invalid values.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="handle"/> or <paramref name="keyIdentifier"/>
        /// is a null reference (Nothing in Visual Basic).
        /// </exception>
        public ugbwt[] zmzll(lrqxi handle, byte[] keyIdentifier, apgid options)
        {
            if (handle == null) throw new ArgumentNullException(bd.bt(750));
            if (keyIdentifier == null) throw new ArgumentNullException(bd.bt(741));
            return myFindByKeyHandle(new lrqxi[] { handle }, keyIdentifier, options);
        }

        /// <summary>
        /// Gets a list of all certificates in this Rebex.Security.Certificates.CertificateStore
        /// that match specified criteria.
        /// </summary>
        /// <param name="handles">The asymmetric key handles.</param>
        /// <param name="options">The search options.</param>
        /// <returns>Array with X.509 certificates.</returns>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="options" /> parameter specifies invalid values.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="handles"/> is a null reference (Nothing in Visual Basic).
        /// </exception>
        public ugbwt[] dtpdg(lrqxi[] handles, apgid options)
        {
            if (handles == null) throw new ArgumentNullException(bd.bt(754));
            return myFindByKeyHandle(handles, null, options);
        }

        /// <summary>
        /// Gets a list of all certificates in this Rebex.Security.Certificates.CertificateStore
        /// that match specified criteria.
        /// </summary>
        /// <param name="handles">The asymmetric key handles.</param>
        /// <param name="keyIdentifier">The key identifier.</param>
        /// <param name="options">The search options.</param>
        /// <returns>Array with X.509 certificates.</returns>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="options" /> parameter specifies invalid values.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="handles"/> or <paramref name="keyIdentifier"/>
        /// is a null reference (Nothing in Visual Basic).
        /// </exception>
        public ugbwt[] qagxc(lrqxi[] handles, byte[] keyIdentifier, apgid options)
        {
            if (handles == null) throw new ArgumentNullException(bd.bt(754));
            if (keyIdentifier == null) throw new ArgumentNullException(bd.bt(741));
            return myFindByKeyHandle(handles, keyIdentifier, options);
        }

        private ugbwt[] myFindByKeyHandle(lrqxi[] handles, byte[] keyIdentifier, apgid options)
        {
            // A null or empty handle array gives an empty result, not an error.
            if (handles == null) return new ugbwt[0];
            if (handles.Length == 0) return new ugbwt[0];
            // Bit 16 in the options asks to add handles found through the helper store before the
            // search.
            if ((((long)options) & 16) != 0)
            {
                handles = expandHandles(handles);
            }
            var r = new ArrayList();
            for (int i = 0; i < handles.Length; i++)
            {
                // Null entries in the handle array are skipped and do not throw.
                if (handles[i] == null) continue;
                findByKeyHandle(r, handles[i], keyIdentifier, options);
            }
            return (ugbwt[])r.ToArray(typeof(ugbwt));
        }

        /// <summary>
        /// Gets a list of all certificates in this Rebex.Security.Certificates.CertificateStore
        /// that match specified criteria.
        /// </summary>
        /// <param name="cert">The X.509 certificate.</param>
        /// <param name="options">The search options.</param>
        /// <returns>Array with X.509 certificates.</returns>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="options" /> parameter specifies invalid values.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="cert"/> is a null reference (Nothing in Visual Basic).
        /// </exception>
        public ugbwt[] twsma(ugbwt cert, apgid options)
        {
            if (cert == null) throw new ArgumentNullException(bd.bt(2689));
            var m = new ArrayList();
            findByCertificate(m, cert, options);
            return (ugbwt[])m.ToArray(typeof(ugbwt));
        }

        /// <summary>
        /// Gets a list of all certificates in this Rebex.Security.Certificates.CertificateStore.
        /// </summary>
        /// <param name="options">The search options.</param>
        /// <returns>Array with X.509 certificates.</returns>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when <paramref name="options" /> parameter specifies invalid values.
        /// </exception>
        public ugbwt[] hodqj(apgid options)
        {
            var results = new ArrayList();
            findByName(results, null, options);
            return (ugbwt[])results.ToArray(typeof(ugbwt));
        }

        /// <summary>
        /// Gets a list of all certificates in this Rebex.Security.Certificates.CertificateStore
        /// with name specified by <paramref name="name"/>. String comparison is
        /// done in case insensitive manner.
        /// </summary>
        /// <param name="name">The certificate subject name.</param>
        /// <returns>Array with X.509 certificates.</returns>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="name"/> is a null reference (Nothing in Visual Basic).
        /// </exception>
        /// <remarks>
        /// <para>
        /// <b>Note</b>: If you are using VisualBasic.NET, be aware that certificate names
        /// may contain embedded <i>Nothing</i> values (0x00) - in which case certificate names
        /// cannot be directly compared using <i>String.Equals</i> method ('=' operator).
        /// </para>
        /// </remarks>
        public ugbwt[] tztzi(string name)
        {
            return vxzbh(name, apgid.tmtww);
        }

        /// <summary>
        /// Gets a list of all certificates in this Rebex.Security.Certificates.CertificateStore
        /// that match specified criteria.
        /// </summary>
        /// <param name="name">The name of certificate.</param>
        /// <param name="options">Search options</param>
        /// <returns>Array with X.509 certificates.</returns>
        /// <remarks>
        /// <para>
        /// <b>Note</b>: If you are using VisualBasic.NET, be aware that certificate names
        /// may contain embedded <i>Nothing</i> values (0x00) - in which case certificate names
        /// cannot be directly compared using <i>String.Equals</i> method ('=' operator).
        /// </para>
        /// </remarks>
        public ugbwt[] vxzbh(string name, apgid options)
        {
            if (name == null) throw new ArgumentNullException(bd.bt(714));
            var m = new ArrayList();
            findByName(m, name, options);
            return (ugbwt[])m.ToArray(typeof(ugbwt));
        }

        /// <summary>
        /// Extends the handle array with handles of certificates found in a helper store
        /// for the handles already in the array.
        /// </summary>
        /// <param name="handles">The handle array.</param>
        /// <returns>The extended handle array.</returns>
        private static lrqxi[] expandHandles(lrqxi[] handles)
        {
            dqonn helperStore;
            try
            {
                helperStore = new dqonn(vkhbz.hhlnf);
            }
            catch (gphhs)
            {
                // On one platform a store that cannot be opened just leaves the handles
                // unexpanded; elsewhere the error is passed on.
                if (!chxxr.ldzbf) throw;
                return handles;
            }
            // The input list collects every handle seen so far, so a handle reached twice is
            // expanded only once and loops between certificates end.
            var input = new ArrayList((System.Collections.ICollection)handles);
            var buffer1 = new ArrayList((System.Collections.ICollection)handles);
            var buffer2 = new ArrayList();
            // Expansion runs at most 16 rounds, so a long chain cannot keep the loop going
            // forever.
            for (int round = 0; round < 16; round++)
            {
                // t and buffer2 are the same list; matches from this round go into it, and the
                // list is cleared only after its new handles have been taken.
                var t = buffer2;
                for (int i = 0; i < buffer1.Count; i++)
                {
                    // The helper lookup skips expired certificates, so they add no handles.
                    helperStore.findByKeyHandle(t, (lrqxi)buffer1[i], null, ExcludeExpired);
                }
                buffer1.Clear();
                for (int i = 0; i < buffer2.Count; i++)
                {
                    lrqxi j = ((ugbwt)buffer2[i]).eldhz();
                    if (input.IndexOf(j) >= 0) continue;
                    buffer1.Add(j);
                    input.Add(j);
                }
                // The loop stops early once a round adds no new handles.
                if (buffer1.Count == 0) break;
                t.Clear();
            }
            return (lrqxi[])input.ToArray(typeof(lrqxi));
        }

        /// <summary>
        /// Exports the certificate store into PFX data.
        /// </summary>
        /// <param name="password">The password protecting the exported data.</param>
        /// <returns>The exported PFX data.</returns>
        [SecuritySafeCritical]
        internal byte[] mmgay(string password)
        {
            // Export needs a native store handle; an instance without one cannot be exported.
            if (storeHandle == IntPtr.Zero) throw new CryptographicException(bd.bt(706));
            using (tevri sizeBlob = new tevri(2 * IntPtr.Size))
            {
                // Both export calls pass the same flags value, so the size reported by the first
                // call holds for the data written by the second.
                int exportFlags = 7;
                // The first call gets a blob with length 0 and a null data pointer, so
                // PFXExportCertStoreEx only reports the size it needs and writes no data.
                sizeBlob.qwdra(0, 0);
                sizeBlob.bjaqf(IntPtr.Size, IntPtr.Zero);
                // A failed first call is mapped to a few specific errors; any other code is
                // reported with its number.
                if (isqmt.PFXExportCertStoreEx(storeHandle, sizeBlob.jgaqd(), password, IntPtr.Zero, (uint)exportFlags) == 0)
                {
                    int error = Marshal.GetLastWin32Error();
                    switch (error)
                    {
                        case -2146893821:
                        case -2146893813:
                            throw new gphhs(bd.bt(911));
                        case -2146893811:
                            throw new gphhs(bd.bt(587));
                        case -2146885628:
                            throw new gphhs(bd.bt(554));
                        default:
                            throw new gphhs(ecorg.mxocm(bd.bt(994), error));
                    }
                }
                // After the first call the length field holds the byte count the second call must
                // have room for.
                int size = sizeBlob.fyaev(0);
                if (size < 0) throw new gphhs(bd.bt(963));
                // The reported size is capped at 262144 bytes (256 KiB), so a bad length can never
                // lead to a huge buffer.
                if (size > 262144) throw new gphhs(bd.bt(812));
                // One block holds the blob header and the data: a length slot, a pointer slot,
                // then the bytes. With 8-byte pointers and size 1000 this is 1016 bytes, and the
                // data starts at offset 16.
                using (tevri dataBlob = new tevri(size + 2 * IntPtr.Size))
                {
                    dataBlob.qwdra(0, size);
                    // The data pointer aims just past the two header slots, so the export writes
                    // into this same block.
                    dataBlob.bjaqf(IntPtr.Size, new IntPtr(dataBlob.jgaqd().ToInt64() + 2 * IntPtr.Size));
                    if (isqmt.PFXExportCertStoreEx(dkrxy, dataBlob.jgaqd(), password, IntPtr.Zero, (uint)exportFlags) == 0)
                    {
                        throw new gphhs(ecorg.mxocm(bd.bt(994), Marshal.GetLastWin32Error()));
                    }
                    // The length is read again because the second call writes the count it really
                    // used.
                    size = dataBlob.fyaev(0);
                    byte[] result = new byte[size];
                    dataBlob.camku(2 * IntPtr.Size, size, result, 0);
                    return result;
                }
            }
        }

        /// <summary>
        /// Imports PFX data into a new memory-based certificate store.
        /// </summary>
        /// <param name="data">The PFX data.</param>
        /// <param name="password">The password protecting the data.</param>
        /// <param name="flags">The import flags.</param>
        /// <returns>The certificate store with imported certificates.</returns>
        [SecuritySafeCritical]
        internal static dqonn vnypr(byte[] data, string password, whnub flags)
        {
            if (data == null) throw new ArgumentNullException(bd.bt(8771));
            if (password == null) throw new ArgumentNullException(bd.bt(2073));
            int importFlags = (int)flags;
            // Asking for CNG-only key storage on a platform without CNG fails here, before any
            // native call.
            if ((importFlags & AlwaysCngKeyStorage) != 0 && !okwij.oopge)
                throw new CryptographicException(bd.bt(818));
            // A request to prefer CNG key storage is dropped where the platform does not support
            // it, and the import does not fail.
            if ((flags & whnub.mzrcx) != 0 && !chxxr.xowel) importFlags &= ~PreferCngKeyStorage;
            // The no-persist flag is always cleared, whatever the caller asked for.
            importFlags &= ~NoPersistKey;

            IntPtr handle = IntPtr.Zero;
            tevri buffer = null;
            try
            {
                // The blob header comes first and the PFX bytes after it, the same layout the
                // export uses, so one block serves as the blob passed to crypt32.
                buffer = new tevri(data.Length + 2 * IntPtr.Size);
                buffer.qwdra(0, data.Length);
                buffer.bjaqf(IntPtr.Size, new IntPtr(buffer.jgaqd().ToInt64() + 2 * IntPtr.Size));
                buffer.hchbd(data, 0, data.Length, 2 * IntPtr.Size);
                if (isqmt.PFXIsPFXBlob(buffer.jgaqd()) == 0) throw new gphhs(bd.bt(868));
                // The password is checked before import, so a wrong password gives its own error
                // and is not taken for a failed import.
                if (isqmt.PFXVerifyPassword(buffer.jgaqd(), password, 0) == 0)
                {
                    // A PFX that needs no password can fail a check with an empty string but pass
                    // with null, so an empty password is turned into null to let the import go on.
                    if (password.Length == 0 && isqmt.PFXVerifyPassword(buffer.jgaqd(), null, 0) != 0) password = null;
                    if (password != null) throw new gphhs(bd.bt(842));
                }
                handle = isqmt.PFXImportCertStore(buffer.jgaqd(), password, (uint)importFlags);
                if (handle == IntPtr.Zero)
                {
                    throw new gphhs(ecorg.mxocm(bd.bt(853), Marshal.GetLastWin32Error()));
                }
            }
            finally
            {
                // The native buffer is freed on both paths, since the imported store no longer
                // needs it.
                if (buffer != null) buffer.Dispose();
            }
            // The handle from PFXImportCertStore goes to a memory-based instance, which also keeps
            // track of the certificates added later.
            return new dqonn(handle, true);
        }

        private void ValidateDisposed()
        {
            // Add, remove and name search check this first, so they throw after Dispose.
            if (disposed) throw new ObjectDisposedException(bd.bt(1204));
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            // Finalization is suppressed after an explicit dispose, so cleanup runs only once.
            pqztm(true);
            GC.SuppressFinalize(this);
        }

        ~dqonn()
        {
            // The finalizer passes false, so only unmanaged cleanup happens on that path.
            pqztm(false);
        }

        [SecuritySafeCritical]
        private void myOpenXPStore(string storeName, tbfel location)
        {
            // system store provider, X.509 and PKCS #7 encoding, open existing only
            storeHandle = isqmt.CertOpenStore(new IntPtr(10), 65537, IntPtr.Zero, 16384 | (int)location, storeName);
            if (storeHandle == IntPtr.Zero)
            {
                throw new gphhs(ecorg.mxocm(bd.bt(1157), Marshal.GetLastWin32Error()));
            }
        }

        [SecuritySafeCritical]
        private void myOpenXP()
        {
            // memory store provider, X.509 and PKCS #7 encoding
            storeHandle = isqmt.CertOpenStore(new IntPtr(2), 65537, IntPtr.Zero, 0, null);
            if (storeHandle == IntPtr.Zero)
            {
                throw new gphhs(ecorg.mxocm(bd.bt(1270), Marshal.GetLastWin32Error()));
            }
            // A store created in memory always tracks the certificates added to it.
            knownCertificates = new Dictionary<aykym, object>();
        }

        [SecuritySafeCritical]
        private static bool myExistsXP(string storeName, tbfel location)
        {
            IntPtr handle = isqmt.CertOpenStore(new IntPtr(10), 65537, IntPtr.Zero, 16384 | (int)location, storeName);
            if (handle == IntPtr.Zero)
            {
                int error = Marshal.GetLastWin32Error();
                // file or path not found
                if (error == 2 || error == 3) return false;
                throw new gphhs(ecorg.mxocm(bd.bt(1157), error));
            }
            // The handle is only used to test that the store exists, so it is closed at once.
            isqmt.CertCloseStore(handle, 0);
            return true;
        }

        [SecuritySafeCritical]
        private void myAddXP(ugbwt cert, bool replace)
        {
            // Disposition 5 replaces an existing copy and 1 keeps the existing one, so replace
            // maps to these two values.
            int disposition = replace ? 5 : 1;
            if (isqmt.CertAddCertificateContextToStore(storeHandle, cert.iwngr, disposition, IntPtr.Zero) == 0)
            {
                int error = Marshal.GetLastWin32Error();
                throw new gphhs(ecorg.mxocm(bd.bt(1056), error));
            }
            // A store that is not memory-based does not track certificates; the certificate is
            // only told to skip its own handling.
            if (knownCertificates == null)
            {
                cert.zndkb(false);
                return;
            }
            aykym key = cert.ubmqf();
            // A key is recorded once; adding it again does not throw.
            if (key != null && !knownCertificates.ContainsKey(key)) knownCertificates.Add(key, null);
        }

        [SecuritySafeCritical]
        private void myRemoveXP(ugbwt cert)
        {
            // Every matching copy in the store is looked up first, so duplicates of the
            // certificate are all deleted.
            ugbwt[] found = twsma(cert, apgid.tmtww);
            // A certificate that is not in the store is ignored without error.
            if (found.Length == 0) return;
            for (int i = 0; i < found.Length; i++)
            {
                try
                {
                    // The context is duplicated because deleting a certificate from the store
                    // frees the context passed in, and the found certificate still owns its own.
                    IntPtr context = isqmt.CertDuplicateCertificateContext(found[i].iwngr);
                    if (context == IntPtr.Zero)
                    {
                        throw new gphhs(ecorg.mxocm(bd.bt(1055), Marshal.GetLastWin32Error()));
                    }
                    if (isqmt.CertDeleteCertificateFromStore(context) == 0)
                    {
                        int error = Marshal.GetLastWin32Error();
                        // access denied
                        if (error == -2147024891) throw new gphhs(ecorg.mxocm(bd.bt(1091), error));
                        throw new gphhs(ecorg.mxocm(bd.bt(1430), error));
                    }
                }
                finally
                {
                    // Each found certificate is disposed even when its deletion throws.
                    found[i].Dispose();
                }
            }
            if (knownCertificates != null)
            {
                aykym key = cert.ubmqf();
                if (key != null) knownCertificates.Remove(key);
            }
        }

        private static IntPtr getCertInfo(ugbwt cert)
        {
            // The certificate info pointer sits 3 pointer sizes into the certificate context.
            IntPtr info = tevri.wdynt(cert.iwngr, 3 * IntPtr.Size);
            if (info == IntPtr.Zero) throw new CryptographicException(bd.bt(1498));
            return info;
        }

        IEnumerator<ugbwt> IEnumerable<ugbwt>.GetEnumerator()
        {
            // Enumeration takes a snapshot from a full search, so changing the store while
            // enumerating does not affect the loop.
            return ((IEnumerable<ugbwt>)hodqj(apgid.tmtww)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<ugbwt>)this).GetEnumerator();
        }
    }
}
