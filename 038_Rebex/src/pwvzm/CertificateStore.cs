using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace pwvzm
{
	/// <summary>
	/// Represents a certificate store, which is a physical store where certificates are persisted and managed.
	/// </summary>
	/// <remarks>
	/// This class encapsulates and provides methods for managing certificate stores.
	/// You can open and close certificate stores; add, remove, and find certificates in a store; and enumerate the certificates in a store.
	/// </remarks>
	public sealed partial class CertificateStore : IEnumerable<uqkvy>, IDisposable
	{
		#region Constants

		private const int CertStoreProvMemory = 2;
		private const int CertStoreProvSystem = 10;
		private const int CertEncodingType = 0x10001;
		private const int CertStoreOpenExistingFlag = 0x4000;
		private const int CertStoreAddNew = 1;
		private const int CertStoreAddReplaceExistingInheritProperties = 5;
		private const int ErrorFileNotFound = 2;
		private const int ErrorPathNotFound = 3;
		private const int ErrorAccessDenied = unchecked((int)0x80070005);
		private const int ErrorBadKey = unchecked((int)0x80090003);
		private const int ErrorBadKeyState = unchecked((int)0x8009000B);
		private const int ErrorNoKey = unchecked((int)0x8009000D);
		private const int ErrorNotFound = unchecked((int)0x80092004);
		private const int PfxExportFlags = 7;
		private const int MaxPfxSize = 1024 * 256;

		private const eoraz FirstRequirementOption = (eoraz)1;
		private const eoraz SecondRequirementOption = (eoraz)2;
		private const eoraz ExpandIssuersOption = (eoraz)16;

		private const ctlmo PlatformKeyOption = (ctlmo)512;
		private const ctlmo ManagedKeyOption = (ctlmo)32768;

		#endregion

		#region Fields

		private nint storeHandle;
		private Dictionary<cquui, object> contextKeys;
		private X509Store managedStore;
		private List<gkmnu> entries;
		private readonly string storeName;
		private readonly dvcaf storeLocation;
		private bool disposed;

		#endregion

		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of <see cref="CertificateStore"/> that represents a certificate store of the specified name.
		/// </summary>
		/// <param name="storeName">The name of the store.</param>
		public CertificateStore(string storeName) : this(storeName, dvcaf.bhtrk)
		{ }

		/// <summary>
		/// Initializes a new instance of <see cref="CertificateStore"/> that represents a certificate store of the specified <see cref="ovxno"/>.
		/// </summary>
		/// <param name="storeName">One of the enumeration values that specifies the name of the certificate store.</param>
		public CertificateStore(ovxno storeName) : this(GetStoreName(storeName), dvcaf.bhtrk)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="CertificateStore"/> class using the specified store name and store location.
		/// </summary>
		/// <param name="storeName">The name of the store.</param>
		/// <param name="location">Enumerator value indicating the location of the certificate store.</param>
		public CertificateStore(string storeName, dvcaf location)
		{
			if (storeName == null)
				throw new ArgumentNullException(az.br(50));

			if (storeName.Length == 0)
				throw new ArgumentException(az.br(1002), az.br(50));

			// A zero location is rejected because the native open ORs it into the flags and the
			// managed open maps only two values.
			if (location == 0)
				throw new ArgumentException(az.br(964), az.br(988));

			//	Translate the name to the format that the platform expects.
			storeName = TranslateStoreName(storeName);

			this.storeName = storeName;
			this.storeLocation = location;

			if (xqcit.cpdjf)
			{
				OpenSystemStore(storeName, location);
				return;
			}

			// On the managed path the store is opened read-write, and its certificates are
			// snapshotted into entries; later searches read only that list.
			this.managedStore = OpenManagedStore(storeName, location, true);

			this.entries = CreateEntries(this.managedStore.Certificates);
		}

		/// <summary>
		/// Initializes a new instance of <see cref="CertificateStore"/> that represents a certificate store of the specified <see cref="ovxno"/> and <see cref="dvcaf"/>.
		/// </summary>
		/// <param name="storeName">One of the enumeration values that specifies the name of the certificate store.</param>
		/// <param name="location">One of the enumeration values that specifies the location of the certificate store.</param>
		public CertificateStore(ovxno storeName, dvcaf location) : this(GetStoreName(storeName), location)
		{ }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CertificateStore"/> class using the specified handle of any existing, opened store.
		/// </summary>
		/// <param name="store">The handle of a CAPI store context.</param>
		/// <param name="memoryBased">Indicates whether the store handle is considered memory-based.</param>
		internal CertificateStore(nint store, bool memoryBased)
		{
			this.storeHandle = store;
			// Only memory-based handles get contextKeys; AddToNativeStore relies on its null state
			// to tell system stores apart.
			if (memoryBased)
			{
				this.contextKeys = new Dictionary<cquui, object>();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CertificateStore"/> class that represents an empty in-memory store.
		/// </summary>
		internal CertificateStore()
		{
			if (xqcit.cpdjf)
			{
				OpenMemoryStore();
				return;
			}

			// An in-memory managed store has entries but no managedStore, so Add and Remove skip
			// the X509Store calls.
			this.entries = new List<gkmnu>();
		}

		/// <summary>
		/// Initializes a new instance of <see cref="CertificateStore"/> class by using specified collection of certificates.
		/// </summary>
		/// <param name="certificates">A collection of certficates to initialize new store with.</param>
		internal CertificateStore(IEnumerable<uqkvy> certificates) : this((IEnumerable)certificates)
		{ }

		/// <summary>
		/// Initializes a new instance of <see cref="CertificateStore"/> class by using specified collection of certificates.
		/// </summary>
		/// <param name="certificates">A collection of certficates to initialize new store with.</param>
		public CertificateStore(ICollection certificates) : this((IEnumerable)certificates)
		{ }

		private CertificateStore(IEnumerable certificates) : this()
		{
			if (certificates == null)
				throw new ArgumentNullException(az.br(3851));

			// If adding any certificate fails, the partly filled store is disposed before the
			// exception leaves the constructor, so no native handle is leaked.
			var suicceeded = false;
			try
			{
				AddRange(certificates);
				suicceeded = true;
			}
			finally
			{
				//	Cleanup in case of failures
				if (!suicceeded)
					Dispose();
			}
		}
		#endregion

		#region Private Static Methods
		/// <summary>
		/// Returns value that indicates whether the specified store is supported
		/// by the X509 stores on current platform.
		/// </summary>
		/// <param name="storeName">Name of the store.</param>
		/// <param name="location">The store location to be checked.</param>
		private static bool IsStoreSupported(string storeName, dvcaf location)
		{
			if (!rlbfr.siblw)
				return true;

			// Only the two locations handled by OpenManagedStore are considered; any other
			// location reports unsupported.
			if (location == dvcaf.bhtrk || location == dvcaf.eqqxc)
			{
				var name = storeName.ToLower(CultureInfo.InvariantCulture);
				if (name == az.br(4) || name == az.br(8) || name == az.br(21))
					return true;
				if (name == az.br(30))
					return true;
				if (name == az.br(998))
					return true;
				if (name == az.br(27))
					return true;
				return false;
			}

			return false;
		}

		private static List<gkmnu> CreateEntries(X509Certificate2Collection certificates)
		{
			var list = new List<gkmnu>();
			foreach (X509Certificate2 certificate in certificates)
			{
				var entry = new gkmnu(certificate, null);
				list.Add(entry);
			}
			return list;
		}

		private static X509Store OpenManagedStore(string storeName, dvcaf location, bool readWrite)
		{
			StoreLocation storeLocation;
			if (location == dvcaf.bhtrk)
				storeLocation = StoreLocation.CurrentUser;
			else if (location == dvcaf.eqqxc)
				storeLocation = StoreLocation.LocalMachine;
			else
				throw new xsgrm(az.br(935));

			var flags = readWrite ? OpenFlags.ReadWrite : OpenFlags.ReadOnly;

			// On this branch OpenExistingOnly keeps the store from being created, and for the
			// az.br(27) store under the rlbfr.pnxyk conditions ReadWrite is cleared so the store
			// is opened read-only.
			if (!rlbfr.daldt)
			{
				flags |= OpenFlags.OpenExistingOnly;
				if (storeName.Equals(az.br(27), StringComparison.OrdinalIgnoreCase) && rlbfr.pnxyk)
				{
					if (rlbfr.ufcju || rlbfr.mgthm || rlbfr.bocnp)
						flags &= ~OpenFlags.ReadWrite;
				}
			}
			else
			{
				// On the other branch, names not listed in IsStoreSupported are rejected before
				// X509Store is ever constructed.
				if (!IsStoreSupported(storeName, location))
					throw new xsgrm(nnjmy.olvjs(az.br(871), storeName));
			}

			try
			{
				var store = new X509Store(storeName, storeLocation);
				store.Open(flags);
				return store;
			}
			catch (CryptographicException ce)
			{
				throw new xsgrm(nnjmy.olvjs(az.br(856), storeName), ce);
			}
		}
		#endregion

		#region Public Static Methods
		/// <summary>
		/// Returns value that indicates whether specified store exists.
		/// </summary>
		/// <param name="storeName">Name of the store to be checked.</param>
		/// <param name="location">Location of the store to be checked.</param>
		/// <returns>true of the specified store exists</returns>
		public static bool Exists(string storeName, dvcaf location)
		{
			if (storeName == null)
				throw new ArgumentNullException(az.br(50));

			if (storeName.Length == 0)
				throw new ArgumentException(az.br(1002), az.br(50));

			if (xqcit.cpdjf)
				return CanOpenSystemStore(storeName, location);

			storeName = TranslateStoreName(storeName);

			if (!IsStoreSupported(storeName, location))
				return false;

			try
			{
				//	If the store can be opened (existing only), the store exists.
				OpenManagedStore(storeName, location, false).Close();
				return true;
			}
			catch (CryptographicException ce)
			{
				// When rlbfr.siblw holds, any open failure is treated as a store that does not
				// exist.
				if (rlbfr.siblw)
					return false;

				// On the CryptoAPI-backed managed path, only "file not found" means the store is
				// absent; other errors are rethrown wrapped.
				if (Marshal.GetLastWin32Error() == ErrorFileNotFound)
					return false;

				throw new xsgrm(ce.Message, ce);
			}
		}

		/// <summary>
		/// Returns value that indicates whether specified store exists.
		/// </summary>
		/// <param name="storeName">Name of the store to be checked.</param>
		/// <param name="location">Location of the store to be checked.</param>
		/// <returns>true of the specified store exists</returns>
		public static bool Exists(ovxno storeName, dvcaf location)
		{
			return Exists(GetStoreName(storeName), location);
		}

		/// <summary>
		/// Returns value that indicates whether specified store exists in the default location.
		/// </summary>
		/// <param name="storeName">Name of the store to be checked.</param>
		/// <returns>true of the store exists</returns>
		public static bool Exists(string storeName)
		{
			return Exists(storeName, location: dvcaf.bhtrk);
		}

		/// <summary>
		/// Returns value that indicates whether specified store exists in the default location.
		/// </summary>
		/// <param name="storeName">Name of the store to be checked.</param>
		/// <returns>true of the store exists</returns>
		public static bool Exists(ovxno storeName)
		{
			return Exists(GetStoreName(storeName), location: dvcaf.bhtrk);
		}
		#endregion

		#region Public Instance Methods
		/// <summary>
		/// Adds a certificate to the store without replacing an existing one.
		/// </summary>
		/// <param name="certificate">The certificate to be added to the store.</param>
		[Obsolete("This method has been deprecated. Please use Add method instead.", false)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void AddCertificate(uqkvy certificate)
		{
			AddCore(certificate, false);
		}

		internal void AddRange(IEnumerable certificates)
		{
			foreach (object item in certificates)
			{
				// Null items and objects that are not uqkvy abort the whole range; certificates
				// added before that item stay added.
				if (item == null)
					throw new xsgrm(az.br(780));

				var certificate = item as uqkvy;
				if (certificate == null)
					throw new xsgrm(az.br(756));

				Add(certificate);
			}
		}

		/// <summary>
		/// Adds a certificate to the store.
		/// </summary>
		/// <param name="certificate">The certificate to be added to the store.</param>
		public void Add(uqkvy certificate)
		{
			AddCore(certificate, true);
		}

		private void AddCore(uqkvy certificate, bool replace)
		{
			if (certificate == null)
				throw new ArgumentNullException(az.br(3626));

			CheckDisposed();

			if (xqcit.cpdjf)
			{
				AddToNativeStore(certificate, replace);
				return;
			}

			// On the managed path, replacing means removing every entry with the same thumbprint
			// first, so the list never holds duplicates after Add.
			if (replace)
				Remove(certificate);

			okmmr key = null;
			if (rlbfr.dcswi)
				key = certificate.iehmc();

			if (managedStore != null)
				managedStore.Add(certificate.nknwx());

			// The entry is always appended, even when managedStore is null (an in-memory store),
			// so entries is the list all managed lookups read.
			entries.Add(new gkmnu(certificate.nknwx(), key));
		}

		/// <summary>
		/// Adds the certificates of this store to a collection.
		/// </summary>
		/// <param name="certificates">The collection to receive the certificates.</param>
		internal void CopyTo(X509Certificate2Collection certificates)
		{
			if (xqcit.cpdjf)
			{
				// On the native path each found certificate is added through nknwx(); on the
				// managed path the entry's own ddiyz() is used.
				var it = this.FindCertificates(eoraz.ytwom);

				foreach (var cert in it)
					certificates.Add(cert.nknwx());
				return;
			}

			foreach (var entry in entries)
				certificates.Add(entry.ddiyz());
		}

		/// <summary>
		/// Removes a certificate from the store.
		/// </summary>
		/// <param name="certificate">The certificate to be removed from the store.</param>
		public void Remove(uqkvy certificate)
		{
			if (certificate == null)
				throw new ArgumentNullException(az.br(3626));

			CheckDisposed();

			if (xqcit.cpdjf)
			{
				RemoveFromNativeStore(certificate);
				return;
			}

			if (managedStore != null)
				managedStore.Remove(certificate.nknwx());

			// Remove matching certificates.

			var thumbprint = certificate.rrnmj();
			// Decrementing i after RemoveAt makes the loop re-examine the element that shifted
			// into slot i, so adjacent duplicates are all removed.
			for (var i = 0; i < entries.Count; i++)
			{
				if (entries[i].xfxrr(thumbprint))
				{
					entries.RemoveAt(i);
					i--;
				}
			}
		}

		/// <summary>
		/// Finds certificates with the specified key identifier.
		/// </summary>
		public uqkvy[] FindCertificatesByKeyId(tcxkj keyType, byte[] keyId, eoraz options)
		{
			if (keyId == null)
				throw new ArgumentNullException(az.br(8934));

			var certificates = new ArrayList();
			FindByKeyIdInto(keyType, keyId, certificates, options);
			return (uqkvy[])certificates.ToArray(typeof(uqkvy));
		}

		/// <summary>
		/// Finds certificates issued by the specified issuer.
		/// </summary>
		public uqkvy[] FindCertificatesByIssuer(ojxby issuer, eoraz options)
		{
			if (issuer == null)
				throw new ArgumentNullException(az.br(665));

			return FindByIssuers(new ojxby[] { issuer }, null, options);
		}

		/// <summary>
		/// Finds certificates issued by the specified issuer with the specified serial number.
		/// </summary>
		public uqkvy[] FindCertificatesByIssuer(ojxby issuer, byte[] serialNumber, eoraz options)
		{
			if (issuer == null)
				throw new ArgumentNullException(az.br(665));

			if (serialNumber == null)
				throw new ArgumentNullException(az.br(614));

			return FindByIssuers(new ojxby[] { issuer }, serialNumber, options);
		}

		/// <summary>
		/// Finds certificates issued by any of the specified issuers.
		/// </summary>
		public uqkvy[] FindCertificatesByIssuer(ojxby[] issuers, eoraz options)
		{
			if (issuers == null)
				throw new ArgumentNullException(az.br(629));

			return FindByIssuers(issuers, null, options);
		}

		/// <summary>
		/// Finds certificates issued by any of the specified issuers with the specified serial number.
		/// </summary>
		public uqkvy[] FindCertificatesByIssuer(ojxby[] issuers, byte[] serialNumber, eoraz options)
		{
			if (issuers == null)
				throw new ArgumentNullException(az.br(629));

			if (serialNumber == null)
				throw new ArgumentNullException(az.br(614));

			return FindByIssuers(issuers, serialNumber, options);
		}

		/// <summary>
		/// Finds certificates matching the specified certificate.
		/// </summary>
		public uqkvy[] FindCertificates(uqkvy certificate, eoraz options)
		{
			if (certificate == null)
				throw new ArgumentNullException(az.br(2732));

			var certificates = new ArrayList();
			FindByCertificateInto(certificates, certificate, options);
			return (uqkvy[])certificates.ToArray(typeof(uqkvy));
		}

		/// <summary>
		/// Finds all certificates matching the specified options.
		/// </summary>
		public uqkvy[] FindCertificates(eoraz options)
		{
			var certificates = new ArrayList();
			FindBySubjectInto(certificates, null, options);
			return (uqkvy[])certificates.ToArray(typeof(uqkvy));
		}

		/// <summary>
		/// Finds certificates with the specified subject.
		/// </summary>
		public uqkvy[] FindCertificatesBySubject(string subject)
		{
			return FindCertificatesBySubject(subject, eoraz.ytwom);
		}

		/// <summary>
		/// Finds certificates with the specified subject matching the specified options.
		/// </summary>
		public uqkvy[] FindCertificatesBySubject(string subject, eoraz options)
		{
			if (subject == null)
				throw new ArgumentNullException(az.br(637));

			var certificates = new ArrayList();
			FindBySubjectInto(certificates, subject, options);
			return (uqkvy[])certificates.ToArray(typeof(uqkvy));
		}

		/// <summary>
		/// Releases the resources used by the store.
		/// </summary>
		public void Dispose()
		{
			gxidh(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Matching

		/// <summary>
		/// Returns value that indicates whether the certificate satisfies the specified options.
		/// </summary>
		/// <param name="certificate">Certificate to be checked.</param>
		/// <param name="options">Options to be checked.</param>
		/// <returns>true if the certificate satisfies the options</returns>
		private static bool MatchesOptions(uqkvy certificate, eoraz options)
		{
			if ((options & SecondRequirementOption) != 0)
			{
				if (!certificate.jsdnl())
					return false;
			}

			if ((options & FirstRequirementOption) != 0)
			{
				if (!certificate.ucypf())
					return false;
			}

			var usages = certificate.sgkac();
			if (usages == null)
				return true;	//	No restrictions whatsoever

			// Only the two usage bits in options are required; requirement bits 1 and 2 are
			// checked separately above.
			var present = options & (eoraz.lcsci | eoraz.iqqil);
			var granted = eoraz.ytwom;

			for (var i = 0; i < usages.Length; i++)
			{
				var usage = usages[i];
				if (usage == az.br(681))
				{
					granted |= eoraz.iqqil;
				}
				else if (usage == az.br(699))
				{
					granted |= eoraz.lcsci;
				}
				else if (usage == az.br(661))
				{
					granted |= eoraz.iqqil;
					granted |= eoraz.lcsci;
				}

				// Returning inside the loop stops at the first usage that completes the required
				// set; the check after the loop covers a usage list that is empty or grants
				// nothing more.
				if ((present & granted) == present)
					return true;	//	all necessary restrictions present
			}

			if ((present & granted) == present)
				return true;	//	all necessary restrictions present

			return false;
		}
		#endregion

		#region IEnumerable<uqkvy> Members

		/// <summary>
		/// Returns an enumerator that iterates through the certificates in a certificate store.
		/// </summary>
		IEnumerator<uqkvy> IEnumerable<uqkvy>.GetEnumerator()
		{
			// Enumeration works on a snapshot array taken when enumeration starts, so changes to
			// the store during iteration do not affect it.
			return ((IEnumerable<uqkvy>)this.FindCertificates(eoraz.ytwom)).GetEnumerator();
		}

		#endregion
		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator that iterates through the certificates in a certificate store.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable<uqkvy>)this).GetEnumerator();
		}
		#endregion

		#region Private Instance Methods

		/// <summary>
		/// Select all certificates in the store with a specified subject name which match the specified options.
		/// </summary>
		/// <param name="certificates">An array list to be loaded with the certificates from the store.</param>
		/// <param name="name">The name to search for, null to select all.</param>
		/// <param name="options">The options to be matched.</param>
		private void FindBySubjectInto(ArrayList certificates, string name, eoraz options)
		{
			CheckDisposed();

			if (xqcit.cpdjf)
				vcdng(certificates, name, options);
			else
			{
				foreach (var cert in entries)
				{
					// lbjkf(this) gives the certificate for this entry as seen through this store;
					// the same call is used in every managed search.
					var certificate = cert.lbjkf(this);

					if (name != null && !certificate.ygvyk(name))
						continue;

					if (MatchesOptions(certificate, options))
						certificates.Add(certificate);
				}
			}
		}

		/// <summary>
		/// Select only certificates with a specified thumbprint and the specified options.
		/// </summary>
		/// <param name="certificates">The array list to receive the selected certificates.</param>
		/// <param name="certificate">The certificate to search for.</param>
		/// <param name="options">The options to be matched.</param>
		private void FindByCertificateInto(ArrayList certificates, uqkvy certificate, eoraz options)
		{
			if (xqcit.cpdjf)
				njnqs(certificates, certificate, options);
			else
			{
				var thumbprint = certificate.rrnmj();
				foreach (var cert in entries)
				{
					if (!cert.xfxrr(thumbprint))
						continue;

					var x = cert.lbjkf(this);
					if (MatchesOptions(x, options))
						certificates.Add(x);
				}
			}
		}

		/// <summary>
		/// Select certificates based on issuer and serial number.
		/// </summary>
		/// <param name="certificates">The array list to receive matching certificates.</param>
		/// <param name="issuer">The issuer to search for.</param>
		/// <param name="serialNumber">The serial number to search for, null to find any.</param>
		/// <param name="options">The options to be matched.</param>
		private void FindByIssuerInto(ArrayList certificates, ojxby issuer, byte[] serialNumber, eoraz options)
		{
			if (xqcit.cpdjf)
				zmoel(certificates, issuer, serialNumber, options);
			else
			{
				var issuerData = issuer.ljsmb();
				foreach (var cert in entries)
				{
					if (!cert.jtdbn(issuerData))
						continue;

					var x = cert.lbjkf(this);
					// The issuer match comes first because it works on stored data; the serial
					// check needs the materialised certificate.
					if (serialNumber != null && !scywg.teluq(x.grtih(), serialNumber))
						continue;

					if (MatchesOptions(x, options))
						certificates.Add(x);
				}
			}
		}

		/// <summary>
		/// Select certificates based on key identifier and the specified options.
		/// </summary>
		/// <param name="keyType">The kind of key identifier.</param>
		/// <param name="keyId">The key identifier to search for.</param>
		/// <param name="certificates">The array list to receive matching certificates.</param>
		/// <param name="options">The options to be matched.</param>
		private void FindByKeyIdInto(tcxkj keyType, byte[] keyId, ArrayList certificates, eoraz options)
		{
			if (xqcit.cpdjf)
			{
				sdwsg(keyType, keyId, certificates, options);
				return;
			}

			foreach (var cert in entries)
			{
				var x = cert.lbjkf(this);
				if (scywg.teluq(x.gsqgx(), keyId) && MatchesOptions(x, options))
					certificates.Add(x);
			}
		}

		private uqkvy[] FindByIssuers(ojxby[] issuers, byte[] serialNumber, eoraz options)
		{
			// An empty or null issuer array yields an empty result without opening any store.
			if (issuers == null || issuers.Length == 0)
				return new uqkvy[0];

			// ExpandIssuersOption widens the issuer set through the store opened in
			// ExpandIssuerNames before matching, so certificates from intermediate issuers are
			// included.
			if ((options & ExpandIssuersOption) != 0)
				issuers = ExpandIssuerNames(issuers);

			var certificates = new ArrayList();
			for (var i = 0; i < issuers.Length; i++)
			{
				// Null issuers in the array are skipped rather than rejected.
				if (issuers[i] != null)
					FindByIssuerInto(certificates, issuers[i], serialNumber, options);
			}

			return (uqkvy[])certificates.ToArray(typeof(uqkvy));
		}

		private void CheckDisposed()
		{
			if (disposed)
				throw new ObjectDisposedException(az.br(1207));
		}
		#endregion

		#region Private Static Methods
		/// <summary>
		/// Extends the issuer names with the subjects of intermediate certificates issued by them.
		/// </summary>
		/// <param name="names">An array with issuer names.</param>
		/// <returns>An array containing the original and the additional issuer names.</returns>
		private static ojxby[] ExpandIssuerNames(ojxby[] names)
		{
			CertificateStore store;
			try { store = new CertificateStore(ovxno.poauk); }
			catch (xsgrm)
			{
				// Failing to open the intermediate store is fatal except when rlbfr.siblw holds;
				// then the names are returned unexpanded.
				if (!rlbfr.siblw)
					throw;

				return names;
			}

			//	Original source array of issuer names
			var src_names = new ArrayList(names);

			//	(potentially) destination array of issuer names
			var new_names = new ArrayList(names);

			var certificates = new ArrayList();

			//	Limit the number of loops in case we get a circular loop
			//	of issuer names.
			for (var times = 0; times < 16; times++)
			{
				//	Clear the certificate collection
				certificates.Clear();

				for (var i = 0; i < new_names.Count; i++)
				{
					store.FindByIssuerInto(certificates, (ojxby)new_names[i], null, SecondRequirementOption);
				}

				new_names.Clear();
				for (var c = 0; c < certificates.Count; c++)
				{
					var name = ((uqkvy)certificates[c]).apspr();
					// src_names doubles as a visited set, so a name is queued at most once and
					// cycles end.
					if (src_names.IndexOf(name) < 0)
					{
						//	Found a name we didn't yet consider. Add it to our set
						//	and plan to continue.
						new_names.Add(name);
						src_names.Add(name);
					}
				}

				//	If we didn't find any additional names, quit.
				if (new_names.Count == 0)
					break;
			}

			return (ojxby[])src_names.ToArray(typeof(ojxby));
		}

		private static nint GetCertificateInfo(uqkvy certificate)
		{
			// The pointer read from the certificate context at offset 3 * IntPtr.Size is returned
			// as the info pointer; a zero value is treated as an error.
			var info = garjx.cqpjf(certificate.svzzm, 3 * IntPtr.Size);
			if (info == IntPtr.Zero)
				throw new CryptographicException(az.br(1869));

			return info;
		}
		#endregion

		#region Internal Instance Methods

		/// <summary>
		/// Exports the certificates in this store to a PFX BLOB.
		/// </summary>
		/// <param name="password">Password of the PFX BLOB.</param>
		internal byte[] ExportPfx(string password)
		{
			if (storeHandle == IntPtr.Zero)
				throw new CryptographicException(az.br(581));

			using (var pfxWrap = new garjx(2 * IntPtr.Size))
			{
				int flags = PfxExportFlags;

				pfxWrap.svnby(0, 0);
				pfxWrap.pkvkz(IntPtr.Size, IntPtr.Zero);

				//	first call with zero size
				if (xqcit.PFXExportCertStoreEx(storeHandle, pfxWrap.alpdc(), password, IntPtr.Zero, (uint)flags) == 0)
				{
					var error = Marshal.GetLastWin32Error();
					switch (error)
					{
						case ErrorBadKey:
						case ErrorBadKeyState:
							throw new xsgrm(az.br(1464));
						case ErrorNoKey:
							throw new xsgrm(az.br(1532));
						case ErrorNotFound:
							throw new xsgrm(az.br(605));
						default:
							throw new xsgrm(nnjmy.olvjs(az.br(1381), error));
					}
				}

				//	get the output size of the PFX data from the struct
				var size = pfxWrap.shxsa(0);
				// A negative length would make the allocation below meaningless, so it is treated
				// as a failure.
				if (size < 0)
					throw new xsgrm(az.br(1348));

				// Exports larger than MaxPfxSize (256 KB, 262144 bytes) are rejected before any
				// buffer of that size is allocated.
				if (size > MaxPfxSize)
					throw new xsgrm(az.br(1375));

				//	prepare a buffer of the correct size, with header fields
				using (var pfxData = new garjx(size + 2 * IntPtr.Size))
				{
					pfxData.svnby(0, size);
					pfxData.pkvkz(IntPtr.Size, new IntPtr(pfxData.alpdc().ToInt64() + 2 * IntPtr.Size));

					if (xqcit.PFXExportCertStoreEx(Handle, pfxData.alpdc(), password, IntPtr.Zero, (uint)flags) == 0)
						throw new xsgrm(nnjmy.olvjs(az.br(1381), Marshal.GetLastWin32Error()));

					// The size is read back from the first wrapper, not from pfxData, so the
					// returned array has the length reported by the sizing call.
					size = pfxWrap.shxsa(0);

					//	copy the PFX data into an array of proper size and return it
					var data = new byte[size];
					pfxData.hghks(2 * IntPtr.Size, size, data, 0);
					return data;
				}
			}
		}

		/// <summary>
		/// Imports a PFX BLOB into a new memory-based store.
		/// </summary>
		/// <param name="data">The PFX data.</param>
		/// <param name="password">Password of the PFX BLOB.</param>
		/// <param name="options">Key set options.</param>
		internal static CertificateStore ImportPfx(byte[] data, string password, ctlmo options)
		{
			if (data == null)
				throw new ArgumentNullException(az.br(8934));

			if (password == null)
				throw new ArgumentNullException(az.br(2133));

			if ((options & PlatformKeyOption) != 0)
			{
				if (!qzizw.pxfxa)
					throw new CryptographicException(az.br(1333));
			}

			// dumpp is cleared unless rlbfr.tsiwv holds, so the import call never receives that
			// flag in that case.
			if ((options & ctlmo.dumpp) != 0 && !rlbfr.tsiwv)
				options &= ~ctlmo.dumpp;

			// ManagedKeyOption is always stripped here, so that bit never reaches
			// PFXImportCertStore.
			options &= ~ManagedKeyOption;

			nint handle = IntPtr.Zero;
			garjx buffer = null;
			try
			{
				// The same header-plus-data layout as in ExportPfx: the size field holds
				// data.Length and the pointer field holds the address 2 * IntPtr.Size bytes into
				// the buffer, where the bytes are copied.
				buffer = new garjx(data.Length + 2 * IntPtr.Size);
				buffer.svnby(0, data.Length);
				buffer.pkvkz(IntPtr.Size, new IntPtr(buffer.alpdc().ToInt64() + 2 * IntPtr.Size));
				buffer.fjvks(data, 0, data.Length, 2 * IntPtr.Size);

				if (xqcit.PFXIsPFXBlob(buffer.alpdc()) == 0)
					throw new xsgrm(az.br(1255));

				if (xqcit.PFXVerifyPassword(buffer.alpdc(), password, 0) == 0)
				{
					// If an empty password fails but a null password verifies, the PFX was
					// protected with no password, so null is passed on to the import instead of
					// the empty string.
					if (password.Length == 0 && xqcit.PFXVerifyPassword(buffer.alpdc(), null, 0) != 0)
						password = null;

					// Only a non-empty password, or an empty one that null does not satisfy
					// either, counts as wrong.
					if (password != null)
						throw new xsgrm(az.br(1277));
				}

				handle = xqcit.PFXImportCertStore(buffer.alpdc(), password, (uint)options);
				if (handle == IntPtr.Zero)
					throw new xsgrm(nnjmy.olvjs(az.br(1238), Marshal.GetLastWin32Error()));
			}
			finally
			{
				// The buffer is released whether or not the import succeeds; the store handle,
				// once obtained, is owned by the new memory-based CertificateStore.
				if (buffer != null)
					buffer.Dispose();
			}

			// The imported store is marked memory-based, so added certificates record their keys
			// in contextKeys rather than having spuiz(false) called on them.
			return new CertificateStore(handle, true);
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets the handle of the underlying native store.
		/// </summary>
		public nint Handle => storeHandle;

		internal string Name => storeName;

		internal dvcaf Location => storeLocation;
		#endregion

		#region Private Static Methods

		private static string GetStoreName(ovxno name)
		{
			// predefined stores are defined in enum
			switch (name)
			{
				case ovxno.kpfti:
					return az.br(156);
				case ovxno.llawk:
					return az.br(96);
				case ovxno.poauk:
					return az.br(107);
				case ovxno.gfefc:
					return az.br(116);
				case ovxno.xfgio:
					return az.br(121);
				case ovxno.izaft:
					return az.br(122);
				case ovxno.mcxfe:
					return az.br(65);
				case ovxno.dthgr:
					return az.br(87);
				default:
					// Enum values outside the listed ones are rejected as an invalid store-name
					// argument.
					throw new ArgumentException(az.br(38), az.br(50));
			}
		}

		/// <summary>
		/// Translates unified store names to a format that the platform understands.
		/// </summary>
		/// <param name="storeName">Name of the store.</param>
		/// <returns>The platform-specific store name.</returns>
		private static string TranslateStoreName(string storeName)
		{
			if (!rlbfr.siblw)
				return storeName;

			var name = storeName.ToLower(CultureInfo.InvariantCulture);

			if (name == az.br(4))
				return az.br(156);
			if (name == az.br(8))
				return az.br(107);
			if (name == az.br(21))
				return az.br(116);
			if (name == az.br(30))
				return az.br(121);
			// Both az.br(27) and az.br(998) map to the same platform name, chosen by the same
			// rlbfr flags that OpenManagedStore checks for the read-only downgrade.
			if (name == az.br(27) || name == az.br(998))
			{
				if (!rlbfr.pnxyk)
					return az.br(1004);

				if (rlbfr.ufcju || rlbfr.mgthm || rlbfr.bocnp)
					return az.br(122);

				return az.br(1004);
			}

			return storeName;
		}
		#endregion

		#region Native Store Methods

		/// <summary>
		/// Opens the specified native system store.
		/// </summary>
		/// <param name="storeName">Name of the store.</param>
		/// <param name="location">Location of the store.</param>
		private void OpenSystemStore(string storeName, dvcaf location)
		{
			// The location enum value is OR-ed into the open flags, so its numeric values must
			// match CryptoAPI's store location bits; CertStoreOpenExistingFlag keeps a missing
			// store from being created.
			this.storeHandle = xqcit.CertOpenStore(new IntPtr(CertStoreProvSystem), CertEncodingType, IntPtr.Zero, CertStoreOpenExistingFlag | (int)location, storeName);
			if (storeHandle == IntPtr.Zero)
				throw new xsgrm(nnjmy.olvjs(az.br(1158), Marshal.GetLastWin32Error()));
		}

		/// <summary>
		/// Opens a new native memory store.
		/// </summary>
		private void OpenMemoryStore()
		{
			this.storeHandle = xqcit.CertOpenStore(new IntPtr(CertStoreProvMemory), CertEncodingType, IntPtr.Zero, 0, null);
			if (storeHandle == IntPtr.Zero)
				throw new xsgrm(nnjmy.olvjs(az.br(1137), Marshal.GetLastWin32Error()));

			this.contextKeys = new Dictionary<cquui, object>();
		}

		/// <summary>
		/// Tests to see if we can open the specified named certificate store.
		/// </summary>
		/// <param name="storeName">The store name.</param>
		/// <param name="location">The store location.</param>
		/// <returns>True if we can open the store.</returns>
		private static bool CanOpenSystemStore(string storeName, dvcaf location)
		{
			var hStore = xqcit.CertOpenStore(new IntPtr(CertStoreProvSystem), CertEncodingType, IntPtr.Zero, CertStoreOpenExistingFlag | (int)location, storeName);
			if (hStore == IntPtr.Zero)
			{
				int iErr = Marshal.GetLastWin32Error();
				// Only "file not found" and "path not found" mean the store is absent; any other
				// error is raised rather than reported as false.
				if (iErr == ErrorFileNotFound || iErr == ErrorPathNotFound)
					return false;

				//	unknown error, throw an exception!
				throw new xsgrm(nnjmy.olvjs(az.br(1158), iErr));
			}

			xqcit.CertCloseStore(hStore, 0);

			return true;
		}

		private void AddToNativeStore(uqkvy certificate, bool replace)
		{
			int dwAdd = CertStoreAddNew;

			// Replace maps to CertStoreAddReplaceExistingInheritProperties (5); otherwise
			// CertStoreAddNew (1) makes adding an existing certificate fail.
			if (replace)
				dwAdd = CertStoreAddReplaceExistingInheritProperties;

			var added = xqcit.CertAddCertificateContextToStore(storeHandle, certificate.svzzm, dwAdd, IntPtr.Zero);
			if (added == 0)
			{
				//	error occurred trying to add the certificate
				var lastError = Marshal.GetLastWin32Error();
				throw new xsgrm(nnjmy.olvjs(az.br(1115), lastError));
			}

			// contextKeys is non-null only for memory-based stores; for system stores the
			// certificate gets spuiz(false) instead of having its key tracked.
			if (contextKeys == null)
			{
				certificate.spuiz(false);
				return;
			}

			var key = certificate.faeol();
			// The key is recorded once; adding a duplicate certificate does not create a second
			// entry.
			if (key != null && !contextKeys.ContainsKey(key))
				contextKeys.Add(key, null);
		}

		/// <summary>
		/// Removes the specified certificate from the native store.
		/// </summary>
		/// <param name="certificate">Certificate to be removed.</param>
		private void RemoveFromNativeStore(uqkvy certificate)
		{
			// Matching is by thumbprint with no option filter, so every copy with the same
			// thumbprint is removed.
			var found = this.FindCertificates(certificate, eoraz.ytwom);
			if (found.Length == 0)
				return;

			//	As several copies of a certificate may be in the store, remove as many as could be found.
			for (var i = 0; i < found.Length; ++i)
			{
				try
				{
					//	Deleting releases the context, so delete a duplicate of it.
					var duped = xqcit.CertDuplicateCertificateContext(found[i].svzzm);
					if (duped == IntPtr.Zero)
					{
						var lastError = Marshal.GetLastWin32Error();
						throw new xsgrm(nnjmy.olvjs(az.br(1032), lastError));
					}

					if (xqcit.CertDeleteCertificateFromStore(duped) == 0)
					{
						var lastError = Marshal.GetLastWin32Error();
						if (lastError == ErrorAccessDenied)
							throw new xsgrm(nnjmy.olvjs(az.br(1988), lastError));

						throw new xsgrm(nnjmy.olvjs(az.br(1937), lastError));
					}
				}
				finally
				{
					//	Dispose the certificate
					found[i].Dispose();
				}
			}

			if (contextKeys != null)
			{
				var key = certificate.faeol();
				if (key != null)
					contextKeys.Remove(key);
			}
		}

		#endregion
		#region IDisposable
		~CertificateStore()
		{
			// The finalizer passes false so that only unmanaged state is released; Dispose passes
			// true and suppresses finalization.
			gxidh(false);
		}
		#endregion
	}
}
