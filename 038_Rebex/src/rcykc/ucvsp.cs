using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;
using System.Security.Cryptography;
using Rebex.Security.Certificates;

namespace rcykc
{
	/// <summary>
	/// Represents a collection of certificates.
	/// </summary>
	public sealed partial class ucvsp : IEnumerable<rosef>, IDisposable
	{
		/// <summary>
		/// Native Windows store handle.
		/// </summary>
		private IntPtr lorge;

		/// <summary>
		/// Keys of certificates added to the native store.
		/// </summary>
		private Dictionary<kpgyu, object> byagc;

		/// <summary>
		/// .NET X509Store
		/// </summary>
		private X509Store fxbhq;

		/// <summary>
		/// List of X509Certificate2's linked with this store.
		/// </summary>
		private List<atiyo> yosqd;

		/// <summary>
		/// Obtains native Windows store handle.
		/// </summary>
		public IntPtr mtkbl
		{
			get { return this.lorge; }
		}

		/// <summary>
		/// Builds a list of atiyo objects from an X509Certificate2 collection.
		/// </summary>
		private static List<atiyo> vifjg(X509Certificate2Collection p0)
		{
			var list = new List<atiyo>();

			foreach (var item in p0)
			{
				var wrapper = new atiyo(item, null);
				list.Add(wrapper);
			}

			return list;
		}

		/// <summary>
		/// The name of the collection.
		/// </summary>
		internal string ellav
		{
			get { return this.xbgsx; }
		}

		/// <summary>
		/// The store location.
		/// </summary>
		internal Rebex.Security.Certificates.CertificateStoreLocation nbfeh
		{
			get { return this.ymxaq; }
		}

		/// <summary>
		/// Name of the collection, as specified in the constructor.
		/// </summary>
		private readonly string xbgsx;

		/// <summary>
		/// The location of the store, as specified in the constructor.
		/// </summary>
		private readonly Rebex.Security.Certificates.CertificateStoreLocation ymxaq;

		private bool yjwyd;

		private bool efjpa;

		/// <summary>
		/// True if the object is disposed.
		/// </summary>
		private bool vjtbh;

		/// <summary>
		/// Gets name of the store.
		/// </summary>
		private static string yeeqy(bvkqk p0)
		{
			switch (p0)
			{
				case bvkqk.chwkv:
					{
						return "AddressBook";
					}
				case bvkqk.uiaes:
					{
						return "Trust";
					}
				case bvkqk.ukrrh:
					{
						return "CA";
					}
				case bvkqk.vlydy:
					{
						return "Root";
					}
				case bvkqk.unbjr:
					{
						return "My";
					}
				case bvkqk.eiydc:
					{
						return "UserDS";
					}
				case bvkqk.vjzkp:
					{
						return "AdminRoot";
					}
				case bvkqk.tjyll:
					{
						return "SPCRoot";
					}
				case bvkqk.enseq:
					{
						return "Default";
					}
				default:
					{
						throw new ArgumentException("the value is invalid.", "name");
					}
			}
		}

		/// <summary>
		/// Formats the input string so it matches the storeName names.
		/// </summary>
		private static string brkwe(string p0)
		{
			// Names pass through unchanged unless xyubv.uexrk is set; then short lowercase aliases
			// map to store names. Matching uses the invariant culture.
			if (!xyubv.uexrk)
			{
				return p0;
			}

			var lower = p0.ToLower(CultureInfo.InvariantCulture);

			switch (lower)
			{
				case "ca": return "CA";
				case "my": return "My";
				case "cr": return "Root";
				case "default": return "Default";
				case "ad": return "AddressBook";
				case "My":
				case "trust":
					if (xyubv.kyedn && (xyubv.jomjf || xyubv.mhixt || xyubv.axuha))
						return "UserDS";
					return "Trust";
			}

			return p0;
		}

		/// <summary>
		/// A common constructor.
		/// </summary>
		private ucvsp(string p0, Rebex.Security.Certificates.CertificateStoreLocation p1, crplu p2, bool p3, bool p4)
		{
			if (p0 == null)
				throw new ArgumentNullException("name");
			if (p0.Length == 0)
				throw new ArgumentException("Store name parameter can't be empty.", "name");
			if (p1 == Rebex.Security.Certificates.CertificateStoreLocation.Default)
				throw new ArgumentException("Default store type is not supported.", "location");

			p0 = brkwe(p0);
			this.xbgsx = p0;
			this.ymxaq = p1;

			var writable = (p2 & crplu.whopc) != 0;

			// Personal store rule: when xyubv.ltkdf is false, xyubv.kyedn is true and any of the
			// three platform flags is set, "My" must not be opened writable, and the remember flag
			// is cleared.
			if (!xyubv.ltkdf && xyubv.kyedn)
			{
				if ((xyubv.jomjf || xyubv.mhixt || xyubv.axuha) && (p0.Equals("My", StringComparison.OrdinalIgnoreCase)))
				{
					if (writable)
						throw new vjzms("Personal certificate store default.My cannot be read-only.");

					p3 = false;
				}
			}
			this.efjpa = !writable;
			// yjwyd can only be true for read-only stores.
			this.yjwyd = p3 && (!writable);

			// Only public constructors load right away and throw on failure. dpepk defers loading
			// so it can return null instead.
			if (p4)
			{
				this.cewkn(writable, true);
			}
		}

		/// <summary>
		/// Opens a store of the specified type; returns null if it cannot be opened.
		/// </summary>
		internal static ucvsp dpepk(bvkqk p0, Rebex.Security.Certificates.CertificateStoreLocation p1, crplu p2)
		{
			// When the store cannot be opened, the half-built instance is dropped without Dispose.
			var store = new ucvsp(yeeqy(p0), p1, p2, false, false);
			var flag = (p2 & crplu.whopc) != 0;

			if (store.cewkn(flag, false))
			{
				return store;
			}
			return null;
		}

		/// <summary>
		/// Loads specified certificate store.
		/// </summary>
		private bool cewkn(bool p0, bool p1)
		{
			// from Windows Store
			if (jgxcp.vruyk)
			{
				lorge = zizdb(this.xbgsx, this.ymxaq, p0);
				if (this.lorge == IntPtr.Zero)
				{
					if (p1)
					{
						throw new vjzms("Could not load certificate store, CertOpenStore() returned an error code " + Marshal.GetLastWin32Error());
					}
					return false;
				}
				return true;
			}

			// from Windows Store using .NET
			fxbhq = gxjcn(this.xbgsx, this.ymxaq, p0, p1);

			// When p1 is true, gxjcn throws instead of returning null, so fxbhq is not null below.
			if (!p1)
			{
				if (fxbhq == null) return false;
			}
			// The .NET path wraps the certificates present when the store is opened; later changes
			// to the system store are not seen by this list.
			yosqd = vifjg(fxbhq.Certificates);
			return true;
		}

		/// <summary>
		/// Opens the named store at the specified location with the specified options.
		/// </summary>
		/// <param name="p0">Name of the certificate store to be loaded.</param>
		/// <param name="p1">Location of the certificate store.</param>
		/// <param name="p2">Options for opening the store.</param>
		public ucvsp(string p0, Rebex.Security.Certificates.CertificateStoreLocation p1, crplu p2) : this(p0, p1, p2, false, true) { }

		/// <summary>
		/// Opens the named store at the specified location.
		/// </summary>
		/// <param name="p0">Name of the certificate store to be loaded.</param>
		/// <param name="p1">Location of the certificate store.</param>
		public ucvsp(string p0, Rebex.Security.Certificates.CertificateStoreLocation p1) : this(p0, p1, crplu.yjzoo, true, true) { }

		/// <summary>
		/// Opens the named store of the current user with the specified options.
		/// </summary>
		/// <param name="p0">Name of the certificate store to be loaded.</param>
		/// <param name="p1">Options for opening the store.</param>
		public ucvsp(string p0, crplu p1) : this(p0, Rebex.Security.Certificates.CertificateStoreLocation.CurrentUser, p1, false, true) { }

		/// <summary>
		/// Opens the named store of the current user.
		/// </summary>
		/// <param name="p0">Name of the certificate store to be loaded.</param>
		public ucvsp(string p0) : this(p0, Rebex.Security.Certificates.CertificateStoreLocation.CurrentUser, crplu.yjzoo, true, true) { }

		/// <summary>
		/// Opens the store of the specified type at the specified location with the specified options.
		/// </summary>
		/// <param name="p0">Type of the certificate store to be loaded.</param>
		/// <param name="p1">Location of the certificate store.</param>
		/// <param name="p2">Options for opening the store.</param>
		public ucvsp(bvkqk p0, Rebex.Security.Certificates.CertificateStoreLocation p1, crplu p2) : this(yeeqy(p0), p1, p2, false, true) { }

		/// <summary>
		/// Opens the store of the specified type at the specified location.
		/// </summary>
		/// <param name="p0">The type of the certificate store to be loaded.</param>
		/// <param name="p1">Location of the certificate store.</param>
		public ucvsp(bvkqk p0, Rebex.Security.Certificates.CertificateStoreLocation p1) : this(yeeqy(p0), p1, crplu.yjzoo, true, true) { }

		/// <summary>
		/// Opens the store of the specified type of the current user with the specified options.
		/// </summary>
		/// <param name="p0">Type of certificate store to be loaded.</param>
		/// <param name="p1">Options for opening the store.</param>
		public ucvsp(bvkqk p0, crplu p1) : this(yeeqy(p0), Rebex.Security.Certificates.CertificateStoreLocation.CurrentUser, p1, false, true) { }

		/// <summary>
		/// Opens the store of the specified type of the current user.
		/// </summary>
		/// <param name="p0">The type of the certificate store to be loaded.</param>
		public ucvsp(bvkqk p0) : this(yeeqy(p0), Rebex.Security.Certificates.CertificateStoreLocation.CurrentUser, crplu.yjzoo, true, true) { }

		/// <summary>
		/// Opens a certificate store, returns null if it cannot be opened.
		/// </summary>
		private static X509Store gxjcn(string p0, Rebex.Security.Certificates.CertificateStoreLocation p1, bool p2, bool p3)
		{
			StoreLocation location;

			if (p1 == Rebex.Security.Certificates.CertificateStoreLocation.CurrentUser)
			{
				location = StoreLocation.CurrentUser;
			}
			else if (p1 == Rebex.Security.Certificates.CertificateStoreLocation.LocalMachine)
			{
				location = StoreLocation.LocalMachine;
			}
			else if (p3)
			{
				throw new vjzms("Custom store location is not supported on this platform");
			}
			else
			{
				return null;
			}

			OpenFlags flags;
			var writable = p2;
			if (writable)
			{
				flags = OpenFlags.ReadWrite;
			}
			else
			{
				flags = OpenFlags.ReadOnly;
			}

			// When xyubv.ltkdf is false, a store that is not there is not created. When it is
			// true, only well-known names are opened at all.
			if (!xyubv.ltkdf)
			{
				flags |= OpenFlags.OpenExistingOnly;
			}
			else if (!bsavx(p0, p1))
			{
				if (p3)
				{
					throw new vjzms(@"Opening custom certificate store """ + p0 + @""" is not supported on this platform");
				}
				return null;
			}

			try
			{
				var ret = new X509Store(p0, location);
				ret.Open(flags);

				return ret;
			}
			catch (CryptographicException ex)
			{
				// With p3 false an open failure becomes null, which lets the existence check and
				// dpepk report it without an exception.
				if (!p3)
				{
					return null;
				}
				throw new vjzms(@"Failed to open certificate store """ + p0 + @"""", ex);
			}
		}

		/// <summary>
		/// Creates a store containing the specified certificates.
		/// </summary>
		internal ucvsp(IEnumerable<rosef> p0) : this((IEnumerable)p0) { }

		/// <summary>
		/// Creates a store containing the specified certificates.
		/// </summary>
		public ucvsp(ICollection p0) : this((IEnumerable)p0) { }

		/// <summary>
		/// Creates a store from any list of certificates.
		/// </summary>
		private ucvsp(IEnumerable p0) : this()
		{
			if (p0 == null)
				throw new ArgumentNullException("list");

			var flag = false;
			// If importing any element fails, the partly filled store is disposed before the
			// exception leaves the constructor, so its native handle is not left open.
			try
			{
				this.ookhk(p0);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					this.Dispose();
				}
			}
		}

		/// <summary>
		/// Creates a store wrapped around a Windows store handle.
		/// </summary>
		internal ucvsp(IntPtr p0, bool p1)
		{
			this.lorge = p0;
			if (p1)
			{
				this.byagc = new Dictionary<kpgyu, object>();
			}
		}

		/// <summary>
		/// Creates a new empty store.
		/// </summary>
		internal ucvsp()
		{
			if (jgxcp.vruyk)
			{
				// empty in-memory store
				this.bofpp();
			}
			else
			{
				// generic store (collection)
				this.yosqd = new List<atiyo>();
			}
		}

		/// <summary>
		/// Returns true if the store is well-known.
		/// </summary>
		private static bool bsavx(string p0, Rebex.Security.Certificates.CertificateStoreLocation p1)
		{
			// When xyubv.uexrk is false every name counts as well-known, so gxjcn does not block
			// opening any store.
			if (!xyubv.uexrk)
			{
				return true;
			}

			// one of the well-known stores?
			if (p1 == Rebex.Security.Certificates.CertificateStoreLocation.CurrentUser || p1 == Rebex.Security.Certificates.CertificateStoreLocation.LocalMachine)
			{
				var lower = p0.ToLower(CultureInfo.InvariantCulture);
				if (lower == "ad" || lower == "ca" || lower == "cr" || lower == "my" || lower == "trust" || lower == "My")
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns true if named store exists.
		/// </summary>
		public static bool stoei(string p0, Rebex.Security.Certificates.CertificateStoreLocation p1)
		{
			// validate parameters
			if (p0 == null)
				throw new ArgumentNullException("name");
			if (p0.Length == 0)
				throw new ArgumentException("Store can't be empty", "name");

			// On the native path the check opens only existing stores and closes the handle at
			// once. Codes 2 and 3 mean the store is missing; other errors throw.
			if (jgxcp.vruyk)
			{
				// perform pure existence check

				return igtnr(p0, p1);
			}
			else
			{
				p0 = brkwe(p0);
			}

			// never open location dependent stores
			if (!bsavx(p0, p1))
			{
				return false;
			}

			// open store
			try
			{
				var ret = gxjcn(p0, p1, false, false);
				if (ret == null)
				{
					return false;
				}
				ret.Close();
				return true;
			}
			catch (CryptographicException ex)
			{
				if (xyubv.uexrk)
				{
					return false;
				}

				// detect store that doesn't exist

				if (Marshal.GetLastWin32Error() == 2) // ERROR_FILE_NOT_FOUND
				{
					return false;
				}
				throw new vjzms(ex.Message, ex);
			}
		}

		/// <summary>
		/// Returns true if store exists.
		/// </summary>
		public static bool sjqqy(bvkqk p0, Rebex.Security.Certificates.CertificateStoreLocation p1)
		{
			return stoei(yeeqy(p0), p1);
		}

		/// <summary>
		/// Returns true if named store exists.
		/// </summary>
		public static bool dhzyf(string p0)
		{
			return stoei(p0, Rebex.Security.Certificates.CertificateStoreLocation.CurrentUser);
		}

		/// <summary>
		/// Returns true if store exists.
		/// </summary>
		public static bool qnasu(bvkqk p0)
		{
			return stoei(yeeqy(p0), Rebex.Security.Certificates.CertificateStoreLocation.CurrentUser);
		}

		/// <summary>
		/// Adds a certificate to the store. Deprecated, use <see cref="lykgc"/> instead.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method has been deprecated. Please use Add method instead.", false)]
		public void nflbb(rosef p0)
		{
			this.dempe(p0, false);
		}

		/// <summary>
		/// Import all certificates from another cert store.
		/// </summary>
		internal void ookhk(IEnumerable p0)
		{
			// Null items and items that are not rosef stop the import partway; certificates added
			// before that stay in the store.
			foreach (var certo in p0)
			{
				if (certo == null)
					throw new vjzms("Cannot import null certificate or CertificateStore.");

				var cert = certo as rosef;
				if (cert == null)
					throw new vjzms("Cannot import element that is not a certificate or CertificateStore.");

				this.lykgc(cert);
			}
		}

		/// <summary>
		/// Adds a certificate to the store.
		/// </summary>
		/// <param name="p0">The <see cref="rosef"/> to be added to certificate collection.</param>
		public void lykgc(rosef p0)
		{
			this.dempe(p0, true);
		}

		/// <summary>
		/// Checks whether the certificate matches the specified flags.
		/// </summary>
		private static bool rcsuw(rosef p0, bbizv p1)
		{
			if ((p1 & bbizv.siwhz) != 0)
			{
				if (!p0.zqofl())
					return false;
			}

			if ((p1 & bbizv.jrwnq) != 0)
			{
				if (!p0.exsgw())
					return false;
			}

			// With no purpose list the certificate matches whatever purpose flags were asked for.
			var purposes = p0.yeuey();
			if (purposes == null)
				return true;

			// Only the two SSL purpose bits are kept for the purpose check; the other flags were
			// already handled above.
			p1 &= bbizv.ssfqa | bbizv.tdwmd;
			var found = bbizv.bsaed;
			for (var i = 0; i < purposes.Length; i++)
			{
				switch (purposes[i])
				{
					case "SSL_CLIENT":
						{
							found |= bbizv.tdwmd;
							break;
						}
					case "SSL_SERVER":
						{
							found |= bbizv.ssfqa;
							break;
						}
					case "ANY_TYPE":
						{
							found |= bbizv.tdwmd;
							found |= bbizv.ssfqa;
							break;
						}
				}

				// The loop returns as soon as every requested purpose bit is covered. When no
				// purpose bit was requested, this is true on the first entry.
				if ((p1 & found) == p1)
					return true;
			}

			// Reached only with an empty purpose array. It is true only when no purpose bit was
			// requested.
			return (p1 & found) == p1;
		}

		/// <summary>
		/// Finds certificates matching the specified key.
		/// </summary>
		public rosef[] rsglj(lqirn p0, byte[] p1, bbizv p2)
		{
			if (p1 == null)
				throw new ArgumentNullException("key");

			var found = new List<rosef>();
			this.fpulm(p0, p1, found, p2);

			return found.ToArray();
		}

		/// <summary>
		/// Finds certificates that match the specified distinguished name.
		/// </summary>
		public rosef[] yamzk(stkaf p0, bbizv p1)
		{
			if (p0 == null)
				throw new ArgumentNullException("dn");

			return this.bzble(new[] {p0}, null, p1);
		}

		/// <summary>
		/// Finds certificates that match the specified distinguished name and key.
		/// </summary>
		public rosef[] giuwd(stkaf p0, byte[] p1, bbizv p2)
		{
			if (p0 == null)
				throw new ArgumentNullException("dn");
			if (p1 == null)
				throw new ArgumentNullException("key");

			return this.bzble(new[] {p0}, p1, p2);
		}

		/// <summary>
		/// Finds the collection of certificates that match the specified distinguished name.
		/// </summary>
		public rosef[] jfnna(stkaf[] p0, bbizv p1)
		{
			if (p0 == null)
				throw new ArgumentNullException("dn");

			return this.bzble(p0, null, p1);
		}

		/// <summary>
		/// Finds the collection of certificates that match the specified distinguished name.
		/// </summary>
		public rosef[] rrlnk(stkaf[] p0, byte[] p1, bbizv p2)
		{
			if (p0 == null)
				throw new ArgumentNullException("dn");
			if (p1 == null)
				throw new ArgumentNullException("key");

			return this.bzble(p0, p1, p2);
		}

		/// <summary>
		/// Finds the collection of certificates that match the specified distinguished name.
		/// </summary>
		private rosef[] bzble(stkaf[] p0, byte[] p1, bbizv p2)
		{
			// A null or empty name list yields an empty result without looking at the store; null
			// entries in the list are skipped.
			if (p0 == null || p0.Length == 0)
				return new rosef[0];

			if ((p2 & bbizv.dectv) != 0)
			{
				// perform cascade matching
				p0 = txwbw(p0);
			}

			var found = new List<rosef>();
			for (var i = 0; i < p0.Length; i++)
			{
				if (null == p0[i])
				{
					continue;
				}

				this.sjbmy(found, p0[i], p1, p2);
			}

			return found.ToArray();
		}

		/// <summary>
		/// Searches the store for a certificate with the specified issuer.
		/// </summary>
		public rosef[] htdwy(rosef p0, bbizv p1)
		{
			if (p0 == null)
				throw new ArgumentNullException("issuer");

			var found = new List<rosef>();
			this.zphri(found, p0, p1);

			return found.ToArray();
		}

		/// <summary>
		/// Gets all certificates from the store.
		/// </summary>
		public rosef[] fqcnl(bbizv p0)
		{
			var found = new List<rosef>();
			this.lddbf(found, null, p0);
			return found.ToArray();
		}

		/// <summary>
		/// Searches the store for certificates matching with the specified name.
		/// </summary>
		public rosef[] esnex(string p0)
		{
			return this.lcltm(p0, bbizv.bsaed);
		}

		/// <summary>
		/// Searches the store for certificates matching with the specified name.
		/// </summary>
		public rosef[] lcltm(string p0, bbizv p1)
		{
			if (p0 == null)
				throw new ArgumentNullException("name");

			var found = new List<rosef>();
			lddbf(found, p0, p1);

			return found.ToArray();
		}

		/// <summary>
		/// Improve matching by chaining the issuers in order to get "parents" of all the specified distinguished names.
		/// </summary>
		private static stkaf[] txwbw(stkaf[] p0)
		{
			ucvsp caStore;
			try
			{
				// If the CA store cannot be opened while xyubv.uexrk is set, the names come back
				// unchanged and no cascade matching happens; otherwise the error is passed on.
				caStore = new ucvsp(bvkqk.ukrrh /* CA */);
			}
			catch (vjzms)
			{
				if (xyubv.uexrk)
				{
					return p0;
				}
				throw;
			}

			var all = new List<stkaf>(p0);
			var pending = new List<stkaf>(p0);
			var found = new List<rosef>();
			// Issuer chaining stops after 16 rounds even if new names keep appearing, so an issuer
			// loop in the CA store cannot make this run forever.
			for (var round = 0; round < 16; round++)
			{
				for (var i = 0; i < pending.Count; i++)
				{
					caStore.sjbmy(found, pending[i], null, bbizv.siwhz);
				}

				pending.Clear();

				// go through the certificates found so far, add new DN's to the cascade matching set
				for (var i = 0; i < found.Count; i++)
				{
					var newDN = found[i].ifadb();
					// A name goes into pending only when it is new to all, so each distinguished
					// name is looked up in the CA store at most once.
					if (-1 == all.IndexOf(newDN))
					{
						pending.Add(newDN);
						all.Add(newDN);
					}
				}

				if (pending.Count == 0)
					break;

				found.Clear();
			}

			return all.ToArray();
		}

		/// <summary>
		/// Exports the store as PKCS #12 data.
		/// </summary>
		internal byte[] gjtxt(string p0)
		{
			if (this.lorge == IntPtr.Zero)
				throw new CryptographicException("Certificate store is not initialized.");

			using (var lengthBlob = new hmwta(2*IntPtr.Size))
			{
				// The same flags are passed to both export calls; if they differed, the size from
				// the first call would not have to match the data from the second.
				const uint exportFlags = 1 | 2 | 4;

				lengthBlob.ifitm(0, 0);
				lengthBlob.afxyo((IntPtr.Size), IntPtr.Zero);
				if (0 == jgxcp.PFXExportCertStoreEx(this.lorge, lengthBlob.wuawv(), p0, IntPtr.Zero, exportFlags))
				{
					var error = Marshal.GetLastWin32Error();

					switch (error)
					{
						case unchecked((int) (0x80090003) /* NTE_BAD_KEY */):
						case unchecked((int) (0x8009000B) /* NTE_BAD_KEY_STATE */):
							{
								throw new vjzms("Cannot change the password. Check if the password is correct.");
							}
						case unchecked((int) (0x8009000D) /* NTE_NO_KEY */):
							{
								throw new vjzms("Certificate store contains invalid data");
							}
						case unchecked((int) (0x80092004) /* CRYPT_E_NOT_FOUND */):
							{
								throw new vjzms("Is the certificate private key exportable?");
							}
						default:
							{
								throw new vjzms("failed to export the Pfx data, error code: " + error);
							}
					}
				}

				// The first export call is made with a zero length and a null data pointer, so it
				// only writes the required byte count into the blob; the real export follows with
				// a buffer of that size.
				var length = lengthBlob.ccakh(0);

				if (length < 0)
				{
					throw new vjzms("Unexpected cbData (<0)");
				}
				// Export sizes above 0x40000 (262144 bytes) are rejected before any allocation,
				// which bounds the memory taken for the export buffer.
				if (length > 0x40000)
				{
					throw new vjzms("Unexpected cbData (too large)");
				}
				// The buffer holds the two-field header (length, then data pointer) followed by
				// the data itself, so the data pointer is set to the buffer start plus
				// 2*IntPtr.Size. On a 64-bit process that offset is 16 bytes.
				using (var dataBlob = new hmwta(length + 2*IntPtr.Size))
				{
					dataBlob.ifitm(0, length);
					dataBlob.afxyo((IntPtr.Size), new IntPtr(dataBlob.wuawv().ToInt64() + 2*IntPtr.Size));
					if (0 == jgxcp.PFXExportCertStoreEx(this.lorge, dataBlob.wuawv(), p0, IntPtr.Zero, exportFlags))
					{
						throw new vjzms("failed to export the Pfx data, error code: " + Marshal.GetLastWin32Error());
					}

					// The length is read from dataBlob, so the returned array has the size
					// reported by the second call.
					length = dataBlob.ccakh(0);

					// store data
					var data = new byte[length];
					dataBlob.qafqk(2 * IntPtr.Size, length, data, 0);
					return data;
				}
			}
		}

		/// <summary>
		/// Imports certificates from PKCS #12 data.
		/// </summary>
		internal static ucvsp pzogi(byte[] p0, string p1, Rebex.Security.Certificates.KeySetOptions p2)
		{
			if (p0 == null)
				throw new ArgumentNullException("buffer");
			if (p1 == null)
				throw new ArgumentNullException("password");

			if (((int) p2 & 0x200) != 0)
			{
				if (!wixey.sflyu)
				{
					throw new CryptographicException("importing keys to machine store is not supported on mac OS");
				}
			}

			// ExportableOld is always cleared before the flags are passed to the native import as
			// a raw uint.
			p2 = p2 & (~ KeySetOptions.ExportableOld);

			// PreferCng is dropped instead of failing when xyubv.gwrpb is false, so the import
			// goes ahead without it.
			if ((p2 & KeySetOptions.PreferCng) != 0 && !xyubv.gwrpb)
			{
				p2 &= ~KeySetOptions.PreferCng;
			}

			var store = IntPtr.Zero;
			hmwta blob = null;
			try
			{
				// The input is copied into unmanaged memory laid out as a length, a pointer to the
				// bytes that follow, and then the bytes, which is the layout the PFX calls read.
				blob = new hmwta(p0.Length + 2*IntPtr.Size);
				blob.ifitm(0, p0.Length);
				blob.afxyo((IntPtr.Size), new IntPtr(blob.wuawv().ToInt64() + 2*IntPtr.Size));
				blob.pgohf(p0, 0, p0.Length, 2*IntPtr.Size);
				if (0 == jgxcp.PFXIsPFXBlob(blob.wuawv()))
				{
					throw new vjzms("Input byte array does not contain a PFX blob");
				}
				// verify password
				if (0 == jgxcp.PFXVerifyPassword(blob.wuawv(), p1, 0))
				{
					// A failed check with an empty password is tried again with a null password,
					// and if that one passes the import also uses null. Any other wrong password
					// is an error.
					if (p1.Length == 0 && 0 != jgxcp.PFXVerifyPassword(blob.wuawv(), null, 0))
					{
						p1 = null;
					}

					if (null != p1)
					{
						throw new vjzms("Invalid password for the Pfx file blob");
					}
				}
				// perform the import
				store = jgxcp.PFXImportCertStore(blob.wuawv(), p1, (uint) p2);
				if (store == IntPtr.Zero)
				{
					throw new vjzms("Failed to import the password protected certificate bytes, error code: " + Marshal.GetLastWin32Error());
				}
			}
			finally
			{
				// The unmanaged copy of the input is freed on every path; the returned store
				// handle is kept and owned by the new instance.
				blob?.Dispose();
			}

			// Passing true creates the key dictionary, so certificates added later are tracked in
			// byagc rather than marked through zxjxz.
			return new ucvsp(store, true);
		}

		/// <summary>
		/// Test if the object was disposed.
		/// </summary>
		private void touub()
		{
			if (this.vjtbh)
			{
				throw new ObjectDisposedException("CertificateStore");
			}
		}

		/// <summary>
		/// See <see cref="M:System.IDisposable.Dispose"/> for more info.
		/// </summary>
		public void Dispose()
		{
			this.ylkxu(true);
			// The finalizer is not needed after an explicit Dispose, because ylkxu(true) has
			// already released everything.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// See <see cref="M:System.IDisposable.Dispose"/> for more info.
		/// </summary>
		~ucvsp()
		{
			this.ylkxu(false);
		}

		/// <summary>
		/// Open the store. (CertOpenStore wrapper)
		/// </summary>
		private static IntPtr zizdb(string p0, Rebex.Security.Certificates.CertificateStoreLocation p1, bool p2)
		{
			// The location enum value is used directly as the location bits of the CertOpenStore
			// flags.
			var flags = (int) p1;

			// flag CERT_STORE_OPEN_EXISTING_FLAG -- must be specified
			flags |= 0x4000;

			if (!p2)
				flags |= 0x8000; // CERT_STORE_READONLY_FLAG

			return jgxcp.CertOpenStore(new IntPtr(10) /* CERT_STORE_PROV_SYSTEM_W */, 0x10001 /* X509_ASN_ENCODING | PKCS_7_ASN_ENCODING */, IntPtr.Zero, flags, p0);
		}

		/// <summary>
		/// Creates an empty WIN32 store.
		/// </summary>
		private void bofpp()
		{
			this.lorge = jgxcp.CertOpenStore(new IntPtr(2) /* CERT_STORE_PROV_MEMORY */, 0x10001 /* X509_ASN_ENCODING | PKCS_7_ASN_ENCODING */, IntPtr.Zero, 0, null);
			// A failure to open the memory store throws, so a created store always has a valid
			// handle and a key dictionary.
			if (this.lorge == IntPtr.Zero)
			{
				throw new vjzms("Error " + Marshal.GetLastWin32Error() + "occured while opening memory certificate store");
			}
			this.byagc = new Dictionary<kpgyu, object>();
		}

		/// <summary>
		/// Checks whether the store exists using CertOpenStore.
		/// </summary>
		private static bool igtnr(string p0, Rebex.Security.Certificates.CertificateStoreLocation p1)
		{
			var handle = jgxcp.CertOpenStore(new IntPtr(10) /* CERT_STORE_PROV_SYSTEM_W */, 0x10001 /* X509_ASN_ENCODING | PKCS_7_ASN_ENCODING */, IntPtr.Zero, 0x4000 /* CERT_STORE_OPEN_EXISTING_FLAG */ | (int) p1, p0);
			if (handle == IntPtr.Zero)
			{
				var error = Marshal.GetLastWin32Error();
				switch (error)
				{
					// ERROR_FILE_NOT_FOUND or ERROR_PATH_NOT_FOUND
					case 2:
					case 3:
					{
						return false;
					}
					default:
					{
						throw new vjzms("Error " + error + " occured while opening certificate store");
					}
				}
			}
			jgxcp.CertCloseStore(handle, 0);
			return true;
		}

		/// <summary>
		/// Imports the certificate into the WIN32 store.
		/// </summary>
		private void kyore(rosef p0, bool p1)
		{
			int disposition;
			// Replace mode keeps the properties of a certificate that is already in the store,
			// while the other mode adds the certificate only when it is new.
			if (p1)
			{
				disposition = 5; // CERT_STORE_ADD_REPLACE_EXISTING_INHERIT_PROPERTIES
			}
			else
			{
				disposition = 1; // CERT_STORE_ADD_NEW
			}
			if (0 != jgxcp.CertAddCertificateContextToStore(this.lorge, p0.tbcsz, disposition, IntPtr.Zero))
			{
				// Stores that own a key dictionary record the certificate key once and skip
				// duplicates. In all other stores the certificate itself is changed through
				// zxjxz(false).
				if (this.byagc != null)
				{
					var key = p0.rzbmg();
					if (null != key && !this.byagc.ContainsKey(key))
					{
						this.byagc.Add(key, null);
					}
					return;
				}
				p0.zxjxz(false);
			}
			else
			{
				var error = Marshal.GetLastWin32Error();
				throw new vjzms("CertAddCertificateContextToStore failed with " + error);
			}
		}

		/// <summary>
		/// Remove particular certificate from store.
		/// </summary>
		private void cwnwx(rosef p0)
		{
			var items = this.htdwy(p0, bbizv.bsaed);
			// Removing a certificate that is not in the store does nothing.
			if (items.Length == 0) // certificate not found in the store
			{
				return;
			}

			for (var i = 0; i < items.Length; i++)
			{
				try
				{
					// A duplicate context is deleted because the delete call consumes the context
					// it is given; each found item is still disposed in finally, even when
					// deletion throws.
					var context = jgxcp.CertDuplicateCertificateContext(items[i].tbcsz);

					if (context == IntPtr.Zero)
					{
						var error = Marshal.GetLastWin32Error();
						throw new vjzms("Unexpected error " + error + " current state of the certificate store is undefined");
					}

					if (0 == jgxcp.CertDeleteCertificateFromStore(context))
					{
						var error = Marshal.GetLastWin32Error();
						if (error == unchecked((int) (0x80070005) /* E_ACCESSDENIED */))
						{
							// desired access not granted
							throw new vjzms("No access to the certificate store to delete (CertDeleteCertificateFromStore failed with " + error + ")");
						}
						throw new vjzms("CertDeleteCertificateFromStore failed with " + error);
					}
				}
				finally
				{
					items[i].Dispose();
				}
			}

			// remove the certificate from the dictionary
			if (this.byagc != null)
			{
				var key = p0.rzbmg();
				if (null != key)
				{
					this.byagc.Remove(key);
				}
			}
		}

		/// <summary>
		/// Duplicates the certificate context.
		/// </summary>
		private static IntPtr awrdc(rosef p0)
		{
			// The copy covers 3*IntPtr.Size bytes of the source context; a zero result means the
			// copy failed.
			var result = hmwta.oksaz(p0.tbcsz, 3*IntPtr.Size);
			if (result == IntPtr.Zero)
			{
				throw new CryptographicException("CertCreateCertificateContext failed to duplicate the context");
			}
			return result;
		}

		/// <summary>
		/// Enumeration takes a snapshot array from fqcnl, so changing the store while enumerating
		/// does not affect the running loop.
		/// </summary>
		IEnumerator<rosef> IEnumerable<rosef>.GetEnumerator() { return ((IEnumerable<rosef>) fqcnl(bbizv.bsaed)).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return ((IEnumerable<rosef>) this).GetEnumerator(); }
	}
}
