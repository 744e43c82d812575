/*
 * Wraps a certificate store that is backed either by a native store handle or by a managed
 * X509Store with a cached list of ymwwe items, the choice made by oadlc.zsaro when the store is
 * opened or created. Constructors open a named system store, build an in-memory store from given
 * certificates, or wrap an existing handle; mgxea builds one by importing a PFX blob. Every add,
 * remove and query checks storeHandle first and takes the native path when it is set; otherwise it
 * works on items and mirrors changes into x509Store. A store opened read-only through an overload
 * without flags reopens itself writable on the first add or remove, and Dispose closes whichever
 * backing it holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;
using HGlobalBuffer = swhhl.HGlobalBuffer;

namespace przdo
{
    /// <summary>
    /// Represents a certificate store.
    /// </summary>
    public sealed class nlulb : IEnumerable<vvfjp>, IDisposable
    {
        /// <summary>
        /// Native store handle. When it is nonzero, every add, remove and query takes the native
        /// branch, and Dispose closes it with CertCloseStore. It is zero for managed-backed stores
        /// and after disposal.
        /// </summary>
        private nint storeHandle;
        /// <summary>
        /// Key ids of certificates added through the native path. It is created only for native
        /// memory stores and for handles wrapped with trackKeys; it stays null for opened system
        /// stores, and that changes what AddNative does.
        /// </summary>
        private Dictionary<ltfaq, object> keyIds;
        /// <summary>
        /// Managed store, opened when oadlc.zsaro is false. Adds and removes are mirrored into it,
        /// while queries read the items snapshot instead.
        /// </summary>
        private X509Store x509Store;
        /// <summary>
        /// Managed-path cache of the store's certificates. It is filled from x509Store on open, or
        /// starts empty for in-memory stores, and is set to null on Dispose.
        /// </summary>
        private List<ymwwe> items;
        private readonly string storeName;
        private readonly CertificateStoreLocation storeLocation;
        /// <summary>
        /// True only when the store was opened read-only through an overload that takes no flags;
        /// it lets ReopenWritable upgrade the store on the first change.
        /// </summary>
        private bool reopenAllowed;
        /// <summary>
        /// Whether the current backing was opened without write access; it is cleared once
        /// ReopenWritable succeeds. In-memory constructors leave it false, so they never try to
        /// reopen.
        /// </summary>
        private bool openedReadOnly;
        /// <summary>
        /// Set first thing in Dispose(bool); from then on CheckDisposed throws
        /// ObjectDisposedException.
        /// </summary>
        private bool disposed;

        #region Constructors

        /// <summary>
        /// Opens a certificate store.
        /// </summary>
        /// <param name="name">A case-insensitive store name, for example "My" or "Personal".</param>
        /// <param name="location">System certificate store location.</param>
        /// <param name="flags">Combination of one or more <b>CertificateStoreOpenFlags</b> values.</param>
        public nlulb(string name, CertificateStoreLocation location, CertificateStoreOpenFlags flags) : this(name, location, flags, false, true)
        {
        }

        /// <summary>
        /// Opens a certificate store.
        /// </summary>
        /// <param name="name">A case-insensitive store name, for example "My" or "Personal".</param>
        /// <param name="location">System certificate store location.</param>
        public nlulb(string name, CertificateStoreLocation location) : this(name, location, CertificateStoreOpenFlags.ReadOnly, true, true)
        {
        }

        /// <summary>
        /// Opens a certificate store in the current user's certificate store location.
        /// </summary>
        /// <param name="name">A case-insensitive store name, for example "My" or "Personal".</param>
        /// <param name="flags">Combination of one or more <b>CertificateStoreOpenFlags</b> values.</param>
        public nlulb(string name, CertificateStoreOpenFlags flags) : this(name, CertificateStoreLocation.CurrentUser, flags, false, true)
        {
        }

        /// <summary>
        /// Opens a certificate store in the current user's certificate store location.
        /// </summary>
        /// <param name="name">A case-insensitive store name, for example "My" or "Personal".</param>
        public nlulb(string name) : this(name, CertificateStoreLocation.CurrentUser, CertificateStoreOpenFlags.ReadOnly, true, true)
        {
        }

        /// <summary>
        /// Opens a certificate store.
        /// </summary>
        /// <param name="wellKnownStore">Well-known certificate store type.</param>
        /// <param name="location">System certificate store location.</param>
        /// <param name="flags">Combination of one or more <b>CertificateStoreOpenFlags</b> values.</param>
        public nlulb(CertificateStoreName wellKnownStore, CertificateStoreLocation location, CertificateStoreOpenFlags flags) : this(GetWellKnownStoreName(wellKnownStore), location, flags, false, true)
        {
        }

        /// <summary>
        /// Opens a certificate store.
        /// </summary>
        /// <param name="wellKnownStore">Well-known certificate store type.</param>
        /// <param name="location">System certificate store location.</param>
        public nlulb(CertificateStoreName wellKnownStore, CertificateStoreLocation location) : this(GetWellKnownStoreName(wellKnownStore), location, CertificateStoreOpenFlags.ReadOnly, true, true)
        {
        }

        /// <summary>
        /// Opens a certificate store in the current user's certificate store location.
        /// </summary>
        /// <param name="wellKnownStore">Well-known certificate store type.</param>
        /// <param name="flags">Combination of one or more <b>CertificateStoreOpenFlags</b> values.</param>
        public nlulb(CertificateStoreName wellKnownStore, CertificateStoreOpenFlags flags) : this(GetWellKnownStoreName(wellKnownStore), CertificateStoreLocation.CurrentUser, flags, false, true)
        {
        }

        /// <summary>
        /// Opens a certificate store in the current user's certificate store location.
        /// </summary>
        /// <param name="wellKnownStore">Well-known certificate store type.</param>
        public nlulb(CertificateStoreName wellKnownStore) : this(GetWellKnownStoreName(wellKnownStore), CertificateStoreLocation.CurrentUser, CertificateStoreOpenFlags.ReadOnly, true, true)
        {
        }

        /// <summary>
        /// Shared constructor for every named-store overload. allowReopen is true only from the
        /// flagless overloads. read is false only from ujxjk, which opens the store itself so it
        /// can report failure with null instead of an exception.
        /// </summary>
        private nlulb(string name, CertificateStoreLocation location, CertificateStoreOpenFlags flags, bool allowReopen, bool read)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            if (name.Length == 0)
                throw new ArgumentException(bg.ck(31688), "name");
            // A zero location is rejected here because OpenNativeStore ORs this value straight
            // into the native open flags.
            if (location == 0)
                throw new ArgumentException(bg.ck(31742), bg.ck(31638));

            // The name is normalized before it is stored, so vdgsb and every later open or reopen
            // use the normalized form.
            name = NormalizeStoreName(name);

            this.storeName = name;
            this.storeLocation = location;

            // Any ReadWrite bit in flags makes the open writable; otherwise the store is opened
            // read-only.
            bool writable = (flags & CertificateStoreOpenFlags.ReadWrite) != 0;

            // Under this combination of platform flags, the store name compared with bg.ck(31707)
            // cannot be opened writable, and a read-only open of it is never upgraded later.
            if (!xrpcj.cqzbk && xrpcj.ngwcg && (xrpcj.sbxka || xrpcj.tfnqe || xrpcj.wmjue))
            {
                if (name.Equals(bg.ck(31707), System.StringComparison.OrdinalIgnoreCase))
                {
                    if (writable)
                        throw new dacgo(bg.ck(31647));

                    allowReopen = false;
                }
            }

            this.openedReadOnly = !writable;
            // Reopening is needed and allowed only for a read-only open, since a writable store
            // already has write access. Example: nlulb("My") gives openedReadOnly true and
            // reopenAllowed true. Passing ReadOnly flags explicitly gives reopenAllowed false, so
            // a later add throws.
            this.reopenAllowed = allowReopen && !writable;
            // With read true, Open throws on failure, so this constructor never returns a store
            // without a backing.
            if (read)
                Open(writable, true);
        }

        internal nlulb(IEnumerable<vvfjp> certificates) : this((IEnumerable)certificates)
        {
        }

        /// <summary>
        /// Creates an in-memory certificate store containing the specified certificates.
        /// </summary>
        /// <param name="certificates">Certificates to add.</param>
        public nlulb(ICollection certificates) : this((IEnumerable)certificates)
        {
        }

        /// <summary>
        /// Builds an in-memory store through the parameterless constructor and adds each
        /// certificate with rydaj. If any item is null or is not a vvfjp, ozger throws, and the
        /// finally disposes the partly built store so a native memory handle is not left open.
        /// </summary>
        private nlulb(IEnumerable certificates) : this()
        {
            if (certificates == null)
                throw new ArgumentNullException(bg.ck(31960));

            bool success = false;
            try
            {
                this.ozger(certificates);
                success = true;
            }
            finally
            {
                if (!success)
                    Dispose();
            }
        }

        /// <summary>
        /// Takes ownership of an existing native store handle, which Dispose later closes.
        /// trackKeys makes AddNative and RemoveNative keep key ids instead of calling dkijj; mgxea
        /// passes true.
        /// </summary>
        internal nlulb(nint handle, bool trackKeys)
        {
            this.storeHandle = handle;
            if (trackKeys)
                this.keyIds = new Dictionary<ltfaq, object>();
        }

        /// <summary>
        /// Creates an empty in-memory store. When oadlc.zsaro is true it is a native memory store;
        /// otherwise it is an empty items list with no x509Store, so changes stay in this object
        /// only.
        /// </summary>
        internal nlulb()
        {
            if (oadlc.zsaro)
            {
                CreateMemoryStore();
                return;
            }

            this.items = new List<ymwwe>();
        }

        /// <summary>
        /// Opens a well-known store without throwing on open failure: it returns null when Open
        /// fails. Argument problems, such as an enum value outside the known cases, still throw
        /// from GetWellKnownStoreName or the constructor.
        /// </summary>
        internal static nlulb ujxjk(CertificateStoreName wellKnownStore, CertificateStoreLocation location, CertificateStoreOpenFlags flags)
        {
            nlulb store = new nlulb(GetWellKnownStoreName(wellKnownStore), location, flags, false, false);
            bool writable = (flags & CertificateStoreOpenFlags.ReadWrite) != 0;

            if (!store.Open(writable, false))
                return null;

            return store;
        }

        /// <summary>
        /// Maps each CertificateStoreName to the store name string used by the native and managed
        /// open calls. Values outside the nine listed cases throw ArgumentException.
        /// </summary>
        private static string GetWellKnownStoreName(CertificateStoreName wellKnownStore)
        {
            switch (wellKnownStore)
            {
                case CertificateStoreName.AddressBook:
                    return bg.ck(31420);
                case CertificateStoreName.AuthRoot:
                    return bg.ck(31400);
                case CertificateStoreName.CertificateAuthority:
                    return bg.ck(31569);
                case CertificateStoreName.Disallowed:
                    return bg.ck(31572);
                case CertificateStoreName.My:
                    return bg.ck(31555);
                case CertificateStoreName.Root:
                    return bg.ck(31558);
                case CertificateStoreName.TrustedPeople:
                    return bg.ck(31563);
                case CertificateStoreName.TrustedPublisher:
                    return bg.ck(31605);
                case CertificateStoreName.WebHosting:
                    return bg.ck(31594);
                default:
                    throw new ArgumentException(bg.ck(31505), "name");
            }
        }

        /// <remarks>
        /// It returns another string in case the store is well-known.
        /// </remarks>
        private static string NormalizeStoreName(string name)
        {
            // When xrpcj.ozbut is false, names pass through unchanged and keep their original
            // casing.
            if (!xrpcj.ozbut)
                return name;

            // Matching is case-insensitive through an invariant lowercase copy. Each alias maps to
            // the same string GetWellKnownStoreName returns; for example, the alias compared with
            // bg.ck(31539) becomes the AddressBook name.
            string lowerName = name.ToLower(CultureInfo.InvariantCulture);

            if (lowerName == bg.ck(31539))
                return bg.ck(31420);
            if (lowerName == bg.ck(31551))
                return bg.ck(31569);
            if (lowerName == bg.ck(31521))
                return bg.ck(31572);
            if (lowerName == bg.ck(31522))
                return bg.ck(31555);
            if (lowerName == bg.ck(31532))
                return bg.ck(31594);

            // Two aliases share one target, which depends on platform flags. Under the same flag
            // test as the constructor it is the Root name from GetWellKnownStoreName; otherwise it
            // is bg.ck(31686).
            if (lowerName == bg.ck(31707) || lowerName == bg.ck(31708))
            {
                if (xrpcj.ngwcg && (xrpcj.sbxka || xrpcj.tfnqe || xrpcj.wmjue))
                    return bg.ck(31558);

                return bg.ck(31686);
            }

            // Names that match no alias are returned in their original casing.
            return name;
        }

        /// <summary>
        /// Opens the backing for storeName and storeLocation and returns true on success. On
        /// failure it either throws dacgo or returns false, depending on throwOnFail. It is called
        /// by the constructor and by ujxjk.
        /// </summary>
        private bool Open(bool writable, bool throwOnFail)
        {
            if (oadlc.zsaro)
            {
                this.storeHandle = OpenNativeStore(this.storeName, this.storeLocation, writable);
                if (this.storeHandle != IntPtr.Zero)
                    return true;

                // The message carries the last Win32 error left by the native open.
                if (throwOnFail)
                    throw new dacgo(roihn.ihwnc(bg.ck(30802), (object)Marshal.GetLastWin32Error()));

                return false;
            }

            // OpenX509Store returns null only when throwOnFail is false, so the null test needs no
            // other guard; with throwOnFail true a failure has already thrown.
            this.x509Store = OpenX509Store(this.storeName, this.storeLocation, writable, throwOnFail);
            if (!throwOnFail && this.x509Store == null)
                return false;

            // items is a snapshot of x509Store.Certificates taken at open time, each wrapped with
            // a null key. Later changes reach it only through AddCore and agaul.
            this.items = CreateItems(this.x509Store.Certificates);
            return true;
        }

        /// <summary>
        /// Called before every add and remove. It returns at once for writable stores. For
        /// read-only ones it throws unless reopenAllowed is set, and otherwise swaps the backing
        /// for a writable one.
        /// </summary>
        private void ReopenWritable()
        {
            if (!this.openedReadOnly)
                return;

            if (!this.reopenAllowed)
                throw new dacgo(bg.ck(30819));

            if (oadlc.zsaro && this.storeHandle != IntPtr.Zero)
            {
                // The writable handle is opened before the read-only one is closed. A failed
                // reopen therefore leaves the store usable read-only, with openedReadOnly still
                // true.
                nint handle = OpenNativeStore(this.storeName, this.storeLocation, true);
                if (handle == IntPtr.Zero)
                    throw new dacgo(bg.ck(30731));

                oadlc.CertCloseStore(this.storeHandle, 0);
                this.storeHandle = handle;
                this.openedReadOnly = false;
                return;
            }

            // In-memory stores hold neither a handle nor an X509Store, so there is nothing to
            // reopen.
            if (this.x509Store == null)
                return;

            // The managed path uses the same order: open the writable X509Store first, and close
            // the old one only after that succeeds. items is not rebuilt.
            X509Store store = OpenX509Store(this.storeName, this.storeLocation, true, false);
            if (store == null)
                throw new dacgo(bg.ck(30731));

            this.x509Store.Close();
            this.x509Store = store;
            this.openedReadOnly = false;
        }

        /// <summary>
        /// Maps the location to StoreLocation and opens a managed X509Store. Each failure either
        /// throws dacgo or returns null, depending on throwOnFail. Locations other than CurrentUser
        /// and LocalMachine count as failures.
        /// </summary>
        private static X509Store OpenX509Store(string name, CertificateStoreLocation location, bool writable, bool throwOnFail)
        {
            StoreLocation storeLocation;
            if (location == CertificateStoreLocation.CurrentUser)
            {
                storeLocation = StoreLocation.CurrentUser;
            }
            else if (location == CertificateStoreLocation.LocalMachine)
            {
                storeLocation = StoreLocation.LocalMachine;
            }
            else
            {
                if (throwOnFail)
                    throw new dacgo(bg.ck(30937));
                return null;
            }

            OpenFlags openFlags = writable ? OpenFlags.ReadWrite : OpenFlags.ReadOnly;
            // When xrpcj.cqzbk is false, OpenExistingOnly keeps the open from creating a missing
            // store. When it is true, the name must pass IsKnownStore instead.
            if (!xrpcj.cqzbk)
            {
                openFlags |= OpenFlags.OpenExistingOnly;
            }
            else if (!IsKnownStore(name, location))
            {
                if (!throwOnFail)
                    return null;
                throw new dacgo(roihn.ihwnc(bg.ck(30873), name));
            }

            try
            {
                // A CryptographicException from Open is wrapped in dacgo together with the store
                // name, or turned into a null result.
                X509Store store = new X509Store(name, storeLocation);
                store.Open(openFlags);
                return store;
            }
            catch (CryptographicException ex)
            {
                if (!throwOnFail)
                    return null;
                throw new dacgo(roihn.ihwnc(bg.ck(31060), name), ex);
            }
        }

        #endregion // Constructors
        #region Public properties

        /// <summary>
        /// Gets native certificate store handle.
        /// </summary>
        public nint vatzk
        {
            // Returns IntPtr.Zero for managed-backed stores and after Dispose.
            get { return this.storeHandle; }
        }

        internal bool bkyzv
        {
            // True when the store has neither a native handle nor an X509Store. That holds for
            // list-only in-memory stores and for disposed stores.
            get
            {
                if (this.storeHandle == IntPtr.Zero)
                {
                    if (this.x509Store == null)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Appends every certificate in the store to collection as an X509Certificate2. Native
        /// stores enumerate through fhond and convert each certificate with gxlnb; managed stores
        /// convert each cached item with cgdoi.
        /// </summary>
        internal void nouaq(X509Certificate2Collection collection)
        {
            if (this.storeHandle != IntPtr.Zero)
            {
                foreach (vvfjp item in this.fhond(CertificateFindOptions.None))
                    collection.Add(item.gxlnb());
            }
            else
            {
                foreach (ymwwe item in this.items)
                    collection.Add(item.cgdoi());
            }
        }

        /// <summary>
        /// Wraps each certificate of a managed collection as a ymwwe with a null key, keeping the
        /// collection's order.
        /// </summary>
        private static List<ymwwe> CreateItems(X509Certificate2Collection certificates)
        {
            List<ymwwe> items = new List<ymwwe>();
            foreach (X509Certificate2 c in certificates)
            {
                ymwwe item = new ymwwe(c, null);
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Gets full certificate store name.
        /// </summary>
        internal string vdgsb
        {
            get { return this.storeName; }
        }

        /// <summary>
        /// Gets certificate store location.
        /// </summary>
        internal CertificateStoreLocation bmnhu
        {
            get { return this.storeLocation; }
        }

        #endregion // Public properties
        #region Helper methods

        /// <summary>
        /// Gate used by OpenX509Store when xrpcj.cqzbk is true, and by rnudq. With xrpcj.ozbut
        /// false, every name counts as known. Otherwise only six lowercase names count, and only in
        /// CurrentUser or LocalMachine; any other location returns false.
        /// </summary>
        private static bool IsKnownStore(string name, CertificateStoreLocation location)
        {
            if (!xrpcj.ozbut)
                return true;

            switch (location)
            {
                case CertificateStoreLocation.CurrentUser:
                case CertificateStoreLocation.LocalMachine:
                    {
                        string lowerName = name.ToLower(CultureInfo.InvariantCulture);
                        return lowerName == bg.ck(31539)
                            || lowerName == bg.ck(31551)
                            || lowerName == bg.ck(31521)
                            || lowerName == bg.ck(31522)
                            || lowerName == bg.ck(31708)
                            || lowerName == bg.ck(31707);
                    }
            }

            return false;
        }

        #endregion // Helper methods
        #region Static methods

        /// <summary>
        /// Determines whether the specified certificate store exists.
        /// </summary>
        /// <param name="name">A case-insensitive store name, for example "My" or "Personal".</param>
        /// <param name="location">System certificate store location.</param>
        public static bool rnudq(string name, CertificateStoreLocation location)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            if (name.Length == 0)
                throw new ArgumentException(bg.ck(31688), "name");

            if (oadlc.zsaro)
                return NativeStoreExists(name, location);

            name = NormalizeStoreName(name);

            if (!IsKnownStore(name, location))
                return false;

            try
            {
                X509Store store = OpenX509Store(name, location, false, false);
                if (store == null)
                    return false;

                store.Close();
                return true;
            }
            catch (CryptographicException ex)
            {
                // When xrpcj.ozbut is true, any CryptographicException counts as not found.
                // Otherwise only ErrorFileNotFound, read from the last Win32 error, does, and
                // other errors are rethrown as dacgo.
                if (xrpcj.ozbut)
                    return false;

                if (Marshal.GetLastWin32Error() == ErrorFileNotFound)
                    return false;

                throw new dacgo(ex.Message, ex);
            }
        }

        /// <summary>
        /// Determines whether the specified certificate store exists.
        /// </summary>
        /// <param name="wellKnownStore">Well-known certificate store type.</param>
        /// <param name="location">System certificate store location.</param>
        public static bool otfex(CertificateStoreName wellKnownStore, CertificateStoreLocation location)
        {
            return rnudq(GetWellKnownStoreName(wellKnownStore), location);
        }

        /// <summary>
        /// Determines whether the specified certificate store exists in current user's certificate store location.
        /// </summary>
        /// <param name="name">A case-insensitive store name, for example "My" or "Personal".</param>
        public static bool pciaf(string name)
        {
            return rnudq(name, CertificateStoreLocation.CurrentUser);
        }

        /// <summary>
        /// Determines whether the specified certificate store exists in current user's certificate store location.
        /// </summary>
        /// <param name="wellKnownStore">Well-known certificate store type.</param>
        public static bool qibgj(CertificateStoreName wellKnownStore)
        {
            return rnudq(GetWellKnownStoreName(wellKnownStore), CertificateStoreLocation.CurrentUser);
        }
        #endregion // Static methods
        #region Public methods

        /// <summary>
        /// Obsolete. Use <see cref="rydaj" /> method instead.
        /// </summary>
        /// <param name="certificate">Certificate to add.</param>
        /// <exception cref="ArgumentNullException">
        /// <b>certificate</b> argument is a null reference.</exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("This method has been deprecated. Use Add method instead.", false)]
        public void ykdkf(vvfjp certificate)
        {
            // Passes updateBackingStore false. On the managed path no equal certificate is removed
            // first; on the native path the add-new disposition is used.
            this.AddCore(certificate, false);
        }

        /// <summary>
        /// Adds each element of certs with rydaj. A null element, or one that is not a vvfjp,
        /// throws dacgo, and elements added before it stay in the store.
        /// </summary>
        internal void ozger(IEnumerable certs)
        {
            foreach (object item in certs)
            {
                if (item == null) {
                    throw new dacgo(bg.ck(31072));
                }
                vvfjp certificate = item as vvfjp;
                if (certificate == null) {
                    throw new dacgo(bg.ck(30984));
                }
                this.rydaj(certificate);
            }
        }

        /// <summary>
        /// Adds the specified certificate to the store.
        /// </summary>
        /// <param name="certificate">Certificate to add.</param>
        /// <exception cref="ArgumentNullException">
        /// <b>certificate</b> argument is a null reference.</exception>
        public void rydaj(vvfjp certificate)
        {
            this.AddCore(certificate, true);
        }

        /// <summary>
        /// Shared add path. It validates the argument, checks disposal and reopens writable before
        /// touching anything, so a read-only store with reopenAllowed false throws before any
        /// change. Native stores go to AddNative; managed stores update x509Store and items.
        /// </summary>
        private void AddCore(vvfjp certificate, bool updateBackingStore)
        {
            if (certificate == null)
                throw new ArgumentNullException("certificate");

            this.CheckDisposed();
            this.ReopenWritable();

            if (this.storeHandle != IntPtr.Zero)
            {
                this.AddNative(certificate, updateBackingStore);
                return;
            }

            // Removing first keeps at most one entry per certificate hash in items and in the
            // X509Store when rydaj adds the same certificate twice.
            if (updateBackingStore)
                this.agaul(certificate); // dedupe

            bbaen key = null;
            // The key from ladgp is captured only when xrpcj.zzkvt is set; otherwise the item
            // carries a null key, like those loaded in Open.
            if (xrpcj.zzkvt)
            {
                key = certificate.ladgp();
            }
            // x509Store is null for in-memory stores, so the change then lives only in items.
            if (this.x509Store != null)
                this.x509Store.Add(certificate.gxlnb());
            this.items.Add(new ymwwe(certificate.gxlnb(), key));
        }

        /// <summary>
        /// Removes the specified certificate form the store.
        /// </summary>
        /// <param name="certificate">Certificate to remove.</param>
        /// <exception cref="ArgumentNullException">
        /// <b>certificate</b> argument is a null reference.</exception>
        public void agaul(vvfjp certificate)
        {
            if (certificate == null)
                throw new ArgumentNullException("certificate");

            this.CheckDisposed();
            this.ReopenWritable();

            if (this.storeHandle != IntPtr.Zero)
            {
                this.RemoveNative(certificate);
                return;
            }

            if (this.x509Store != null)
            {
                this.x509Store.Remove(certificate.gxlnb());
            }

            byte[] hash = certificate.cdrgx();
            // The i-- after RemoveAt re-checks the element that shifted into slot i. Example:
            // items [A, B, B] with B matching. At i=1 the first B is removed and i steps back; at
            // i=1 again the second B is found and removed, leaving [A].
            for (int i = 0; i < this.items.Count; i++)
            {
                if (!this.items[i].qffqv(hash))
                    continue;

                this.items.RemoveAt(i);
                i--;
            }
        }

        #endregion // Public methods
        #region Query + helper methods

        /// <summary>
        /// Returns true when the certificate passes every option set in filter. Time validity and
        /// private-key presence are tested first; then the requested client and server
        /// authentication bits must be covered by the certificate's extended key usages.
        /// </summary>
        private static bool MatchesFilter(vvfjp certificate, CertificateFindOptions filter)
        {
            if ((filter & CertificateFindOptions.IsTimeValid) != 0)
            {
                if (!certificate.qgijx())
                    return false;
            }

            if ((filter & CertificateFindOptions.HasPrivateKey) != 0)
            {
                if (!certificate.xpxvs())
                    return false;
            }

            // A null usage list from bdzpt passes any authentication requirement. An empty array
            // passes only when filter asks for neither authentication bit.
            string[] enhancedKeyUsages = certificate.bdzpt();
            if (enhancedKeyUsages == null)
                return true;

            // From here on, only the two authentication bits remain in filter, so IsTimeValid and
            // HasPrivateKey no longer affect the comparison.
            filter &= CertificateFindOptions.ClientAuthentication | CertificateFindOptions.ServerAuthentication;
            CertificateFindOptions usage = CertificateFindOptions.None;

            for (int i = 0; i < enhancedKeyUsages.Length; i++)
            {
                switch (enhancedKeyUsages[i])
                {
                    // Server and client authentication each set their own bit.
                    case "1.3.6.1.5.5.7.3.1": usage |= CertificateFindOptions.ServerAuthentication; break;
                    case "1.3.6.1.5.5.7.3.2": usage |= CertificateFindOptions.ClientAuthentication; break;
                    // 2.5.29.37.0 is the any-purpose extended key usage, so it satisfies both
                    // authentication bits at once.
                    case "2.5.29.37.0":
                        usage |= CertificateFindOptions.ServerAuthentication;
                        usage |= CertificateFindOptions.ClientAuthentication;
                        break;
                }

                // Returns as soon as the usages read so far cover every requested bit. Example:
                // with filter ServerAuthentication|ClientAuthentication and usages [client OID,
                // server OID], usage is Client only after the first entry and the test fails;
                // after the second entry it holds both, and the method returns true.
                if ((filter & usage) == filter)
                    return true;
            }

            // Reached with an empty usage list or when the usages never covered the request. It is
            // true only for an empty list when no authentication bit was requested.
            return ((filter & usage) == filter);
        }

        /// <summary>
        /// Appends matching certificates to results. A null subject means no subject test, which is
        /// how fhond lists the whole store. Native stores enumerate through CollectNativeBySubject;
        /// managed stores test each cached item.
        /// </summary>
        private void CollectBySubject(List<vvfjp> results, string subject, CertificateFindOptions filter)
        {
            this.CheckDisposed();

            if (this.storeHandle != IntPtr.Zero)
            {
                CollectNativeBySubject(results, subject, filter);
                return;
            }

            foreach (ymwwe item in items)
            {
                // dpcvz(this) yields the vvfjp that is tested and, if it matches, returned for
                // this item.
                vvfjp certificate = item.dpcvz(this);

                // test Subject
                if (subject != null && !certificate.xxxuq(subject))
                    continue;

                if (!nlulb.MatchesFilter(certificate, filter))
                    continue;

                results.Add(certificate);
            }
        }

        /// <summary>
        /// Managed stores keep only items whose qffqv accepts the target's cdrgx hash, then apply
        /// filter. Native stores search with the target's certificate info instead.
        /// </summary>
        private void CollectByCertificate(List<vvfjp> results, vvfjp target, CertificateFindOptions filter)
        {
            if (this.storeHandle != IntPtr.Zero)
            {
                this.CollectNativeByCertificate(results, target, filter);
                return;
            }

            byte[] targetHash = target.cdrgx();

            foreach (ymwwe item in items)
            {
                if (!item.qffqv(targetHash))
                    continue;

                vvfjp certificate = item.dpcvz(this);

                // test filter
                if (!MatchesFilter(certificate, filter))
                    continue;

                results.Add(certificate);
            }
        }

        /// <summary>
        /// Managed path: items are pre-filtered with jnjwd against the encoded name bytes. When
        /// keyId is given, the certificate's szodr bytes must also equal keyId under henaf.ydvld
        /// before filter is applied.
        /// </summary>
        private void CollectBySubjectName(List<vvfjp> results, DistinguishedName name, byte[] keyId, CertificateFindOptions filter)
        {
            if (this.storeHandle != IntPtr.Zero)
            {
                this.CollectNativeBySubjectName(results, name, keyId, filter);
                return;
            }

            byte[] encodedName = name.ToArray();

            foreach (ymwwe item in items)
            {
                if (!item.jnjwd(encodedName))
                    continue;

                vvfjp certificate = item.dpcvz(this);

                if (keyId != null && !henaf.ydvld(certificate.szodr(), keyId))
                    continue;

                // test filter
                if (!MatchesFilter(certificate, filter))
                    continue;

                results.Add(certificate);
            }
        }

        /// <summary>
        /// Managed path: each certificate's ubwhb bytes are compared with serialNumber through
        /// henaf.ydvld, then filter is applied.
        /// </summary>
        private void CollectBySerialNumber(CertificateFindType issuer, byte[] serialNumber, List<vvfjp> results, CertificateFindOptions filter)
        {
            if (storeHandle != IntPtr.Zero)
            {
                CollectNativeBySerialNumber(issuer, serialNumber, results, filter);
                return;
            }

            foreach (ymwwe item in items)
            {
                vvfjp certificate = item.dpcvz(this);

                // test SN
                if (!henaf.ydvld(certificate.ubwhb(), serialNumber))
                    continue;

                // test filter
                if (!MatchesFilter(certificate, filter))
                    continue;

                results.Add(certificate);
            }
        }

        #endregion // Query + helper methods
        #region Query methods


        /// <summary>
        /// Searches for a certificate with the specified Issuer DN and serial number.
        /// </summary>
        /// <param name="issuer">Certificate issuer DN.</param>
        /// <param name="serialNumber">Certificate serial number.</param>
        /// <param name="filter">Combination of one or more <see cref="T:GetMatchingFlags" /> values.</param>
        /// <returns>
        /// Certificates matching the criteria.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <b>serialNumber</b> argument is a null reference.</exception>
        /// <exception cref="dacgo">
        /// There is a problem with the certificate store</exception>
        public vvfjp[] wabik(CertificateFindType issuer, byte[] serialNumber, CertificateFindOptions filter)
        {
            if (serialNumber == null)
                throw new ArgumentNullException(bg.ck(23599));

            // The result array is empty when nothing matches.
            var results = new List<vvfjp>();
            CollectBySerialNumber(issuer, serialNumber, results, filter);
            return results.ToArray();
        }

        /// <summary>
        /// Searches for a certificate with the specified Subject DN.
        /// </summary>
        /// <param name="subjectDN">Certificate Subject DN.</param>
        /// <param name="filter">Combination of one or more <see cref="T:GetMatchingFlags" /> values.</param>
        /// <returns>
        /// Certificates matching the criteria.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <b>subjectDN</b> argument is a null reference.</exception>
        /// <exception cref="dacgo">
        /// There is a problem with the certificate store</exception>
        public vvfjp[] wppfg(DistinguishedName subjectDN, CertificateFindOptions filter)
        {
            if (subjectDN == null)
                throw new ArgumentNullException("subjectDN");

            return FindBySubjectNames(new DistinguishedName[] { subjectDN }, null, filter);
        }

        /// <summary>
        /// Searches for a certificate with the specified Subject DN and subject key identifier.
        /// </summary>
        /// <param name="subjectDN">Certificate Subject DN.</param>
        /// <param name="subjectKeyId">Certificate subject key identifier.</param>
        /// <param name="filter">Combination of one or more <see cref="T:GetMatchingFlags" /> values.</param>
        /// <returns>
        /// Certificates matching the criteria.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <b>subjectKeyId</b> argument is a null reference.</exception>
        /// <exception cref="dacgo">
        /// There is a problem with the certificate store</exception>
        public vvfjp[] anlxi(DistinguishedName subjectDN, byte[] subjectKeyId, CertificateFindOptions filter)
        {
            if (subjectDN == null)
                throw new ArgumentNullException("subjectDN");
            if (subjectKeyId == null)
                throw new ArgumentNullException("subjectKeyId");

            return FindBySubjectNames(new DistinguishedName[] { subjectDN }, subjectKeyId, filter);
        }

        /// <summary>
        /// Searches for a certificate with the specified Subject DN.
        /// </summary>
        /// <param name="subjectDNList">Collection of certificate Subject DN's.</param>
        /// <param name="filter">Combination of one or more <see cref="T:GetMatchingFlags" /> values.</param>
        /// <returns>
        /// Certificates matching the criteria.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <b>subjectDNList</b> argument is a null reference.</exception>
        /// <exception cref="dacgo">
        /// There is a problem with the certificate store</exception>
        public vvfjp[] dmfls(DistinguishedName[] subjectDNList, CertificateFindOptions filter)
        {
            if (subjectDNList == null)
                throw new ArgumentNullException("subjectDNList");

            return FindBySubjectNames(subjectDNList, null, filter);
        }

        /// <summary>
        /// Searches for a certificate with the specified Subject DN and subject key identifier.
        /// </summary>
        /// <param name="subjectDNList">Collection of certificate Subject DN's.</param>
        /// <param name="subjectKeyId">Certificate subject key identifier.</param>
        /// <param name="filter">Combination of one or more <see cref="T:GetMatchingFlags" /> values.</param>
        /// <returns>
        /// Certificates matching the criteria.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <b>subjectKeyId</b> argument is a null reference.</exception>
        /// <exception cref="dacgo">
        /// There is a problem with the certificate store</exception>
        public vvfjp[] ohvvk(DistinguishedName[] subjectDNList, byte[] subjectKeyId, CertificateFindOptions filter)
        {
            if (subjectDNList == null)
                throw new ArgumentNullException("subjectDNList");
            if (subjectKeyId == null)
                throw new ArgumentNullException("subjectKeyId");

            return FindBySubjectNames(subjectDNList, subjectKeyId, filter);
        }

        /// <summary>
        /// Shared by the four subject-DN searches. An empty or null list yields an empty array, and
        /// null entries are skipped. Results for each name are appended in list order with no
        /// deduplication, so a name listed twice yields its certificates twice.
        /// </summary>
        private vvfjp[] FindBySubjectNames(DistinguishedName[] subjectDNList, byte[] subjectKeyId, CertificateFindOptions filter)
        {
            if (subjectDNList == null || subjectDNList.Length == 0)
                return new vvfjp[] { };

            // When the bit value 16 is set in filter, the list is first widened by
            // ExpandSubjectNames. The filter, that bit included, then goes unchanged to each
            // search.
            if (((long)filter & 16L) != 0)
                subjectDNList = ExpandSubjectNames(subjectDNList);

            List<vvfjp> results = new List<vvfjp>();
            for (int i = 0; i < subjectDNList.Length; i++)
            {
                if (subjectDNList[i] == null)
                    continue;

                CollectBySubjectName(results, subjectDNList[i], subjectKeyId, filter);
            }
            return results.ToArray();
        }

        /// <summary>
        /// Searches for all certificates that have the same issuer or subject as a specified certificate.
        /// </summary>
        /// <param name="certificate">The certificate to compare with the certificates that contain
        /// a private key.</param>
        /// <param name="filter">Combination of one or more <see cref="T:GetMatchingFlags" /> values.</param>
        /// <returns>
        /// Certificates matching the criteria.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <b>certificate</b> argument is a null reference.</exception>
        /// <exception cref="dacgo">
        /// There is a problem with the certificate store</exception>
        public vvfjp[] ulbfc(vvfjp certificate, CertificateFindOptions filter)
        {
            // The search itself is CollectByCertificate.
            if (certificate == null)
                throw new ArgumentNullException(bg.ck(28841));

            var results = new List<vvfjp>();
            CollectByCertificate(results, certificate, filter);
            return results.ToArray();
        }

        /// <summary>
        /// Retrieves all certificates matching the specified search filter.
        /// </summary>
        /// <param name="filter">Combination of one or more <see cref="T:GetMatchingFlags" /> values.</param>
        /// <returns>
        /// All certificates in the certificate store that match the specified filter.
        /// </returns>
        public vvfjp[] fhond(CertificateFindOptions filter)
        {
            // Builds a new array on each call; for native stores each element is a new vvfjp over
            // an enumerated context.
            var results = new List<vvfjp>();
            CollectBySubject(results, null, filter);
            return results.ToArray();
        }

        /// <summary>
        /// Searches for a certificate with the specified Subject string.
        /// </summary>
        /// <param name="subject">String to search for in the Subject string.</param>
        /// <returns>
        /// Certificates matching the criteria.
        /// </returns>
        public vvfjp[] zdqkm(string subject)
        {
            return utrmv(subject, CertificateFindOptions.None);
        }

        /// <summary>
        /// Searches for a certificate with the specified Subject string.
        /// </summary>
        /// <param name="subject">String to search for in the Subject string.</param>
        /// <param name="filter">Combination of one or more <see cref="T:GetMatchingFlags" /> values.</param>
        /// <returns>
        /// Certificates matching the criteria.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <b>subject</b> argument is a null reference.</exception>
        /// <exception cref="dacgo">
        /// There is a problem with the certificate store</exception>
        public vvfjp[] utrmv(string subject, CertificateFindOptions filter)
        {
            if (subject == null)
                throw new ArgumentNullException(bg.ck(31155));

            var results = new List<vvfjp>();
            // Each certificate's subject is tested with xxxuq.
            CollectBySubject(results, subject, filter);
            return results.ToArray();
        }

        /// <summary>
        /// Grows a list of subject names by repeatedly searching the current user's
        /// CertificateAuthority store. Each time-valid certificate found under a pending name
        /// contributes its yxket name, and names not seen before become the next round's pending
        /// set. It stops after a round that adds no new names, or after 16 rounds.
        /// </summary>
        private static DistinguishedName[] ExpandSubjectNames(DistinguishedName[] subjectDNList)
        {
            nlulb store;
            try
            {
                store = new nlulb(CertificateStoreName.CertificateAuthority);
            }
            catch (dacgo)
            {
                // If that store cannot be opened, the dacgo propagates unless xrpcj.ozbut is set;
                // in that case the input list is returned unchanged.
                if (!xrpcj.ozbut)
                    throw;
                return subjectDNList;
            }

            // allNames keeps the input order, followed by discovered names. pendingNames holds
            // only the names not yet searched.
            List<DistinguishedName> allNames = new List<DistinguishedName>(subjectDNList);
            List<DistinguishedName> pendingNames = new List<DistinguishedName>(subjectDNList);

            List<vvfjp> found = new List<vvfjp>();
            // Example: input [N1]. Round 1 finds a certificate under N1 whose yxket is N2, so
            // allNames is [N1, N2] and pending is [N2]. Round 2 finds one under N2 whose yxket is
            // N1, which is already present, so pending is empty and the loop ends with [N1, N2].
            for (int i = 0; i < 16; i++)
            {
                found.Clear();

                for (int j = 0; j < pendingNames.Count; j++)
                {
                    // Only certificates within their validity period feed the expansion.
                    store.CollectBySubjectName(found, pendingNames[j], null, CertificateFindOptions.IsTimeValid);
                }

                pendingNames.Clear();
                for (int j = 0; j < found.Count; j++)
                {
                    DistinguishedName subjectName = found[j].yxket();

                    // IndexOf uses DistinguishedName equality, so each name is searched at most
                    // once even when the names form a cycle.
                    if (allNames.IndexOf(subjectName) >= 0)
                        continue;

                    pendingNames.Add(subjectName);
                    allNames.Add(subjectName);
                }

                if (pendingNames.Count == 0)
                    break;
            }

            return allNames.ToArray();
        }

        #endregion // Query methods
        #region Native methods

        /// <summary>
        /// Exports the native store as a PFX blob protected by password, using PFXExportCertStoreEx
        /// twice: once with an empty data blob to learn the size, then into a buffer of that size.
        /// Stores without a native handle throw CryptographicException.
        /// </summary>
        internal byte[] jjykh(string password)
        {
            if (this.storeHandle == IntPtr.Zero)
                throw new CryptographicException(bg.ck(31163));

            // sizeBlob holds a data blob header: a 32-bit length at offset 0 and a data pointer at
            // offset IntPtr.Size. The header therefore spans two pointer sizes, with padding on
            // 64-bit.
            using (var sizeBlob = new HGlobalBuffer(2 * IntPtr.Size))
            {
                int exportFlags = PfxExportFlags;

                // A length of 0 and a null pointer make the first call only report the needed
                // size.
                sizeBlob.WriteInt32(0, 0);
                sizeBlob.WriteIntPtr(IntPtr.Size, IntPtr.Zero);

                if (oadlc.PFXExportCertStoreEx(this.storeHandle, sizeBlob.GetPointer(), password, IntPtr.Zero, (uint)exportFlags) == 0)
                {
                    int error = Marshal.GetLastWin32Error();
                    // Several specific error codes get their own messages; any other code is
                    // reported with its number.
                    switch (error)
                    {
                        case -2146893821:
                        case -2146893813:
                            throw new dacgo(bg.ck(26356));

                        case -2146893811:
                            throw new dacgo(bg.ck(26160));

                        case -2146885628:
                            throw new dacgo(bg.ck(26195));

                        default:
                            throw new dacgo(roihn.ihwnc(bg.ck(26267), (object)error));
                    }
                }

                int size = sizeBlob.ReadInt32(0);
                if (size < 0)
                    throw new dacgo(bg.ck(26296));

                // Exports larger than 0x40000 bytes (256 KB) are refused before the second buffer
                // is allocated.
                if (size > 0x40000) // 256 KB
                    throw new dacgo(bg.ck(26449));

                // Example on 64-bit: a reported size of 3000 allocates 3016 bytes and sets the
                // pointer to the base plus 16, and the second call writes the PFX there.
                using (var dataBlob = new HGlobalBuffer(size + 2 * IntPtr.Size))
                {
                    dataBlob.WriteInt32(0, size);
                    dataBlob.WriteIntPtr(IntPtr.Size, new IntPtr(dataBlob.GetPointer().ToInt64() + 2 * IntPtr.Size));

                    if (oadlc.PFXExportCertStoreEx(this.storeHandle, dataBlob.GetPointer(), password, IntPtr.Zero, (uint)exportFlags) == 0)
                        throw new dacgo(roihn.ihwnc(bg.ck(26267), (object)Marshal.GetLastWin32Error()));

                    // The size is read again because the second call stores the length actually
                    // written. The array gets exactly that many bytes, copied from just past the
                    // header.
                    size = dataBlob.ReadInt32(0);

                    byte[] data = new byte[size];
                    dataBlob.CopyTo(2 * IntPtr.Size, size, data, 0);
                    return data;
                }
            }
        }

        /// <summary>
        /// Imports a PFX/PKCS#12 byte array into a new native store that tracks key ids. The bytes
        /// are copied behind a data blob header, checked with PFXIsPFXBlob and PFXVerifyPassword,
        /// then imported with the adjusted keysetOptions.
        /// </summary>
        internal static nlulb mgxea(byte[] cert, string password, KeySetOptions keysetOptions)
        {
            if (cert == null)
                throw new ArgumentNullException(bg.ck(23599));
            if (password == null)
                throw new ArgumentNullException("password");

            // The 0x200 option is accepted only when nlgdm.yghyc is true.
            if (((int)keysetOptions & 0x200) != 0)
            {
                if (!nlgdm.yghyc)
                    throw new CryptographicException(bg.ck(26443));
            }

            // Without xrpcj.kamdl, a PreferCng request is dropped by clearing the 0x100 bit.
            if ((keysetOptions & KeySetOptions.PreferCng) != 0 && !xrpcj.kamdl)
                keysetOptions &= (KeySetOptions)~0x100;

            // The 0x8000 bit is cleared on every import.
            keysetOptions &= (KeySetOptions)~0x8000;

            nint storeHandle = IntPtr.Zero;
            HGlobalBuffer pfxBlob = null;
            try
            {
                // Same header layout as in jjykh: the length at 0, and at IntPtr.Size a pointer to
                // the copied bytes right after the header.
                pfxBlob = new HGlobalBuffer(cert.Length + 2 * IntPtr.Size);
                pfxBlob.WriteInt32(0, cert.Length);
                pfxBlob.WriteIntPtr(IntPtr.Size, new IntPtr(pfxBlob.GetPointer().ToInt64() + 2 * IntPtr.Size));
                pfxBlob.CopyFrom(cert, 0, cert.Length, 2 * IntPtr.Size);

                if (oadlc.PFXIsPFXBlob(pfxBlob.GetPointer()) == 0)
                    throw new dacgo(bg.ck(26393));

                if (oadlc.PFXVerifyPassword(pfxBlob.GetPointer(), password, 0) == 0)
                {
                    // some PFX files are protected by a null password
                    if (password.Length == 0)
                        if (oadlc.PFXVerifyPassword(pfxBlob.GetPointer(), null, 0) != 0)
                            password = null;

                    // Reached with a non-empty password that failed, or with an empty one when the
                    // null-password retry also failed; both cases throw.
                    if (password != null)
                        throw new dacgo(bg.ck(26419));
                }

                // The import runs before the finally frees pfxBlob, so the buffer outlives the
                // native call. If the import fails, the handle is still zero and nothing needs
                // closing.
                storeHandle = oadlc.PFXImportCertStore(pfxBlob.GetPointer(), password, (uint)(int)keysetOptions);
                if (storeHandle == IntPtr.Zero)
                    throw new dacgo(roihn.ihwnc(bg.ck(26414), (object)Marshal.GetLastWin32Error()));
            }
            finally
            {
                if (pfxBlob != null)
                    pfxBlob.Dispose();
            }

            // The new store owns the handle and keeps key ids, because trackKeys is true.
            return new nlulb(storeHandle, true);
        }

        #endregion // Native methods
        #region IDisposable implementation

        private void CheckDisposed()
        {
            if (this.disposed)
                throw new ObjectDisposedException("CertificateStore");
        }

        /// <overloads>
        /// <summary>
        /// Disposes of this instance.
        /// </summary>
        /// </overloads>
        /// <summary>
        /// Disposes of this instance and frees all the system resources associated with it.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // The native handle is already closed, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed members (x509Store, items) are released only when disposing, while the native
        /// handle is closed in both cases, including from the finalizer. Zeroing storeHandle in the
        /// finally makes later Dispose calls skip CertCloseStore.
        /// </summary>
        private void Dispose(bool disposing)
        {
            this.disposed = true;

            if (disposing)
            {
                if (this.x509Store != null)
                {
                    this.x509Store.Close();
                    this.x509Store = null;
                }
                this.items = null;
            }

            try
            {
                if (this.storeHandle != IntPtr.Zero)
                {
                    oadlc.CertCloseStore(this.storeHandle, 0);
                }
            }
            finally
            {
                this.storeHandle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Finalizes this instance.
        /// </summary>
        ~nlulb()
        {
            // Only the native handle is released here; managed members are not touched from the
            // finalizer.
            this.Dispose(false);
        }

        #endregion // IDisposable implementation
        #region Platform-specific stuff

        private const int CertStoreProvMemory = 2;
        private const int CertStoreProvSystem = 10;
        private const int CertEncoding = 0x10001; // X509_ASN_ENCODING | PKCS_7_ASN_ENCODING
        private const int CertStoreOpenExistingFlag = 0x4000;
        private const int CertStoreReadOnlyFlag = 0x8000;
        private const int CertStoreAddNew = 1;
        private const int CertStoreAddReplaceExistingInheritProperties = 5;
        private const int CertFindIssuerName = 0x20004;
        private const int CertFindSubjectCert = 0xB0000;
        private const int CertFindKeyIdentifier = 0xF0000;
        private const int CertFindCertId = 0x100000;
        /// <summary>
        /// Passed unchanged to both export calls in jjykh.
        /// </summary>
        private const int PfxExportFlags = 7;
        private const int ErrorFileNotFound = 2;
        private const int ErrorPathNotFound = 3;
        /// <summary>
        /// The int form of 0x80070005, compared with the last Win32 error in RemoveNative.
        /// </summary>
        private const int ErrorAccessDenied = -2147024891; // 0x80070005

        /// <summary>
        /// Opens an existing system store by name through the system provider. The location enum
        /// value is ORed straight into the open flags, and the read-only flag is added unless
        /// writable is set. Returns zero on failure, leaving the cause in the last Win32 error.
        /// </summary>
        private static nint OpenNativeStore(string name, CertificateStoreLocation location, bool writable)
        {
            int openFlags = (int)location | CertStoreOpenExistingFlag;

            if (!writable)
                openFlags |= CertStoreReadOnlyFlag;

            return oadlc.CertOpenStore(new IntPtr(CertStoreProvSystem), CertEncoding, IntPtr.Zero, openFlags, name);
        }

        /// <summary>
        /// Creates an empty native memory store with key tracking. A zero handle throws, with the
        /// last Win32 error in the message.
        /// </summary>
        private void CreateMemoryStore()
        {
            var handle = oadlc.CertOpenStore(new IntPtr(CertStoreProvMemory), CertEncoding, IntPtr.Zero, 0, null);
            this.storeHandle = handle;
            if (this.storeHandle == IntPtr.Zero) throw new dacgo(roihn.ihwnc(bg.ck(26622), (object)Marshal.GetLastWin32Error()));
            keyIds = new Dictionary<ltfaq, object>();
        }

        // Returns true if the system store exists and false if it was not found.
        private static bool NativeStoreExists(string name, CertificateStoreLocation location)
        {
            // The open-existing flag makes a missing store fail instead of being created. Only
            // ErrorFileNotFound and ErrorPathNotFound mean the store is absent; any other error
            // throws dacgo.
            nint store = oadlc.CertOpenStore(new IntPtr(CertStoreProvSystem), CertEncoding, IntPtr.Zero, CertStoreOpenExistingFlag | (int)location, name);
            if (store == IntPtr.Zero)
            {
                var error = Marshal.GetLastWin32Error();

                if (error == ErrorFileNotFound || error == ErrorPathNotFound)
                {
                    return false;
                }
                else
                {
                    throw new dacgo(roihn.ihwnc(bg.ck(30802), (object)error));
                }
            }

            // A successful probe handle is closed at once; only its existence mattered.
            oadlc.CertCloseStore(store, 0);
            return true;
        }

        private void AddNative(vvfjp certificate, bool updateBackingStore)
        {
            // rydaj gets the replace-and-inherit-properties disposition. The obsolete ykdkf gets
            // add-new, where a certificate already in the store makes the native call fail and
            // surfaces as dacgo.
            int disposition = updateBackingStore ? CertStoreAddReplaceExistingInheritProperties : CertStoreAddNew;

            if (oadlc.CertAddCertificateContextToStore(this.storeHandle, certificate.vjkzz, disposition, IntPtr.Zero) == 0)
            {
                int error = Marshal.GetLastWin32Error();
                throw new dacgo(roihn.ihwnc(bg.ck(26500), (object)error));
            }

            // Without key tracking, as for opened system stores, dkijj(false) is called on the
            // certificate and nothing is recorded.
            if (this.keyIds == null)
            {
                certificate.dkijj(false);
                return;
            }

            // With tracking, the bqtnb key id is recorded once. A null id, or one already present,
            // leaves the dictionary unchanged.
            ltfaq keyId = certificate.bqtnb();
            if (keyId != null)
            {
                if (!this.keyIds.ContainsKey(keyId))
                {
                    this.keyIds.Add(keyId, null);
                }
            }
        }

        private void RemoveNative(vvfjp certificate)
        {
            // Every stored copy is found through ulbfc first, so the native search decides which
            // contexts are deleted.
            vvfjp[] removed = this.ulbfc(certificate, CertificateFindOptions.None);
            if (removed.Length == 0)
                return;

            for (var i = 0; i < removed.Length; i++)
            {
                try
                {
                    // CertDeleteCertificateFromStore releases the context it is given, so a
                    // duplicate is passed and the found wrapper still disposes its own context in
                    // the finally.
                    var certHandle = oadlc.CertDuplicateCertificateContext(removed[i].vjkzz);

                    if (certHandle == IntPtr.Zero)
                        throw new dacgo(roihn.ihwnc(bg.ck(25687), (object)Marshal.GetLastWin32Error()));

                    if (oadlc.CertDeleteCertificateFromStore(certHandle) == 0)
                    {
                        var error = Marshal.GetLastWin32Error();
                        // Access denied gets its own message. Any error stops the loop, and
                        // deletions already made stay in effect.
                        if (error == ErrorAccessDenied)
                        {
                            throw new dacgo(roihn.ihwnc(bg.ck(25707), (object)error));
                        }
                        else
                        {
                            throw new dacgo(roihn.ihwnc(bg.ck(25822), (object)error));
                        }
                    }
                }
                finally
                {
                    removed[i].Dispose();
                }
            }

            // The tracked key id is dropped only after every deletion succeeded.
            if (this.keyIds != null)
            {
                ltfaq keyId = certificate.bqtnb();
                if (keyId != null)
                    this.keyIds.Remove(keyId);
            }
        }

        /// <summary>
        /// Walks all contexts with CertEnumCertificatesInStore, passing the previous context back
        /// on each call, which the enumeration releases. Certificates that fail the subject or
        /// filter test are disposed; matches go to results, and the caller takes ownership of them.
        /// </summary>
        private void CollectNativeBySubject(List<vvfjp> results, string subject, CertificateFindOptions filter)
        {
            nint hCertContext = IntPtr.Zero;

            try
            {
                while (true)
                {
                    hCertContext = oadlc.CertEnumCertificatesInStore(this.storeHandle, hCertContext);
                    if (hCertContext == IntPtr.Zero)
                        return;

                    vvfjp certificate = new vvfjp(hCertContext);

                    // test Subject
                    if (subject != null)
                    {
                        if (!certificate.xxxuq(subject))
                            continue;
                    }

                    if (MatchesFilter(certificate, filter))
                    {
                        results.Add(certificate);
                    }
                    else
                    {
                        certificate.Dispose();
                    }
                }
            }
            finally
            {
                // After a normal end of the walk, hCertContext is zero. A nonzero value here means
                // an exception interrupted the walk, and the current context is released.
                if (hCertContext != IntPtr.Zero)
                {
                    oadlc.CertFreeCertificateContext(hCertContext);
                }
            }
        }

        /// <summary>
        /// Reads the certificate info pointer, the fourth pointer-sized field of the native
        /// certificate context, at offset 3 × IntPtr.Size: 24 on 64-bit, 12 on 32-bit. A zero
        /// pointer throws.
        /// </summary>
        private static nint GetCertInfo(vvfjp target)
        {
            var certInfo = HGlobalBuffer.ReadIntPtr(target.vjkzz, 3 * IntPtr.Size);

            if (certInfo == IntPtr.Zero)
                throw new CryptographicException(bg.ck(25746));

            return certInfo;
        }

        private void CollectNativeByCertificate(List<vvfjp> results, vvfjp target, CertificateFindOptions filter)
        {
            nint hCertContext = IntPtr.Zero;
            // The info pointer belongs to target's context, so target must stay undisposed while
            // the search runs.
            nint certInfo = GetCertInfo(target); // search target

            try
            {
                while (true)
                {
                    // Each find call resumes after the context passed in and releases it; matches
                    // and non-matches are handled as in CollectNativeBySubject.
                    hCertContext = oadlc.CertFindCertificateInStore(this.storeHandle, CertEncoding, 0, CertFindSubjectCert, certInfo, hCertContext);

                    if (hCertContext == IntPtr.Zero)
                        return;

                    vvfjp certificate = new vvfjp(hCertContext);
                    if (MatchesFilter(certificate, filter))
                    {
                        results.Add(certificate);
                    }
                    else
                    {
                        certificate.Dispose();
                    }
                }
            }
            finally
            {
                if (hCertContext != IntPtr.Zero)
                {
                    oadlc.CertFreeCertificateContext(hCertContext);
                }
            }
        }

        private void CollectNativeBySubjectName(List<vvfjp> results, DistinguishedName name, byte[] keyId, CertificateFindOptions filter)
        {
            nint hCertContext = IntPtr.Zero;
            HGlobalBuffer blob;

            // Without keyId, the search uses the blob from name.jxqlz() with the
            // CertFindIssuerName find type. With keyId, it builds a certificate id structure and
            // uses CertFindCertId.
            if (keyId == null)
            {
                blob = name.jxqlz();
            }
            else
            {
                byte[] subjectName = name.ToArray();

                // The key id is reversed in a copy, so the caller's array is left untouched.
                byte[] reversedKeyId = new byte[keyId.Length];
                keyId.CopyTo(reversedKeyId, 0);
                Array.Reverse(reversedKeyId, 0, reversedKeyId.Length);

                // Layout: the int 1 at offset 0, then two length/pointer pairs at IntPtr.Size and
                // 3 × IntPtr.Size. The name bytes follow the five-pointer header, and the reversed
                // key id follows the name. Example on 64-bit with a 50-byte name and a 20-byte key
                // id: 110 bytes, name at 40, key id at 90.
                blob = new HGlobalBuffer(5 * IntPtr.Size + subjectName.Length + keyId.Length);
                blob.WriteInt32(0, 1);
                blob.WriteInt32(IntPtr.Size, subjectName.Length);
                blob.WriteIntPtr(2 * IntPtr.Size, new IntPtr(blob.GetPointer().ToInt64() + 5 * IntPtr.Size));
                blob.WriteInt32(3 * IntPtr.Size, keyId.Length);
                blob.WriteIntPtr(4 * IntPtr.Size, new IntPtr(blob.GetPointer().ToInt64() + 5 * IntPtr.Size + subjectName.Length));

                blob.CopyFrom(subjectName, 0, subjectName.Length, 5 * IntPtr.Size);
                blob.CopyFrom(reversedKeyId, 0, reversedKeyId.Length, 5 * IntPtr.Size + subjectName.Length);
            }

            try
            {
                while (true)
                {
                    if (keyId == null)
                    {
                        hCertContext = oadlc.CertFindCertificateInStore(this.storeHandle, CertEncoding, 0,
                            CertFindIssuerName, blob.GetPointer(), hCertContext);
                    }
                    else
                    {
                        hCertContext = oadlc.CertFindCertificateInStore(this.storeHandle, CertEncoding, 0,
                            CertFindCertId, blob.GetPointer(), hCertContext);
                    }

                    if (hCertContext == IntPtr.Zero)
                        return;

                    vvfjp certificate = new vvfjp(hCertContext);
                    if (MatchesFilter(certificate, filter))
                    {
                        results.Add(certificate);
                    }
                    else
                    {
                        certificate.Dispose();
                    }
                }
            }
            finally
            {
                if (hCertContext != IntPtr.Zero)
                {
                    oadlc.CertFreeCertificateContext(hCertContext);
                }

                // The blob from either branch is freed here once the search has ended.
                if (blob != null)
                    blob.Dispose();
            }
        }

        private void CollectNativeBySerialNumber(CertificateFindType issuer, byte[] serialNumber, List<vvfjp> results, CertificateFindOptions filter)
        {
            nint hCertContext = IntPtr.Zero;
            // Same data blob header as in jjykh (length at 0, pointer at IntPtr.Size), followed by
            // the serialNumber bytes. It is passed with the find type held in
            // CertFindKeyIdentifier.
            var blob = new HGlobalBuffer(serialNumber.Length + 2 * IntPtr.Size);
            blob.WriteInt32(0, serialNumber.Length);
            blob.WriteIntPtr(IntPtr.Size, new IntPtr(blob.GetPointer().ToInt64() + 2 * IntPtr.Size));
            blob.CopyFrom(serialNumber, 0, serialNumber.Length, 2 * IntPtr.Size);

            try
            {
                while (true)
                {
                    hCertContext = oadlc.CertFindCertificateInStore(this.storeHandle, CertEncoding, 0,
                        CertFindKeyIdentifier, blob.GetPointer(), hCertContext);

                    if (hCertContext == IntPtr.Zero)
                        return;

                    vvfjp certificate = new vvfjp(hCertContext);
                    if (MatchesFilter(certificate, filter))
                    {
                        results.Add(certificate);
                    }
                    else
                    {
                        certificate.Dispose();
                    }
                }
            }
            finally
            {
                if (hCertContext != IntPtr.Zero)
                {
                    oadlc.CertFreeCertificateContext(hCertContext);
                }

                if (blob != null)
                    blob.Dispose();
            }
        }

        #endregion // Platform-specific stuff
        #region IEnumerable implementation

        /// <summary>
        /// Enumerates an array snapshot from fhond(None), so adding or removing certificates during
        /// enumeration does not change an enumeration already in progress.
        /// </summary>
        IEnumerator<vvfjp> IEnumerable<vvfjp>.GetEnumerator()
        {
            return ((IEnumerable<vvfjp>)this.fhond(CertificateFindOptions.None)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator delegates to the generic one, so both yield the same
            // snapshot.
            return ((IEnumerable<vvfjp>)this).GetEnumerator();
        }

        #endregion // IEnumerable implementation
    }
}
