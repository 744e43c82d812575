/*
 * Wraps a certificate store backed either by native store handles (when bohcr.ljloc is set) or by
 * a managed X509Store plus an in-memory list of rqsiy entries, and nearly every operation branches
 * on that same flag. Constructors validate and normalize the store name, then Open takes the
 * native or managed path; in-memory stores are filled from a certificate collection through fmkmd.
 * Adding and removing go through AddCore and lhbts, and the searches run through the Collect
 * helpers, which filter with Matches on usage bits before copying into arrays. PFX export and
 * import work on a native store handle, using length-prefixed unmanaged blobs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace whoax
{

public sealed partial class pajca : IEnumerable<xktsc>, IDisposable
{
	/// <summary>
	/// Raw current-user location value, compared against the cyhmr value cast to int in
	/// OpenX509Store and IsKnownStore.
	/// </summary>
	private const int CurrentUserLocation = 65536;
	/// <summary>
	/// Raw local-machine value; IsKnownStore accepts only this and CurrentUserLocation when
	/// hdvdu.nvwhc is set.
	/// </summary>
	private const int LocalMachineLocation = 131072;

	/// <summary>
	/// Set by Open or OpenMemoryStore on the native path, or adopted by the internal handle
	/// constructor; janfa refuses to export while it is zero.
	/// </summary>
	private IntPtr storeHandle;
	/// <summary>
	/// Non-null only for memory-based stores: AddNative records each certificate's tvhod key here
	/// and RemoveNative drops it, while a null map makes AddNative call qkxel(false) instead.
	/// </summary>
	private Dictionary<uwjxj, object> keys;
	/// <summary>
	/// Null for in-memory instances, so AddCore and lhbts mirror changes into the system store only
	/// when it is present.
	/// </summary>
	private X509Store x509Store;
	/// <summary>
	/// Managed-path snapshot of the store contents; every managed search walks this list rather
	/// than the X509Store, so AddCore and lhbts must keep it in step.
	/// </summary>
	private List<rqsiy> entries;
	private readonly string storeName;
	private readonly cyhmr storeLocation;
	private bool canReopen;
	private bool readOnly;
	private bool disposed;

	public IntPtr shjkr { get { return storeHandle; } }

	/// <summary>
	/// On the native path certificates come from njcoa with prbgr usage and are converted by sruof;
	/// otherwise each cached entry's meswp result is added with no usage filtering.
	/// </summary>
	internal void fupya(X509Certificate2Collection collection)
	{
		if (bohcr.ljloc)
		{
			xktsc[] certificates = njcoa(ialup.prbgr);
			for (int i = 0; i < certificates.Length; i++)
				collection.Add(certificates[i].sruof());
			return;
		}
		foreach (rqsiy entry in entries)
			collection.Add(entry.meswp());
	}

	/// <summary>
	/// Every entry starts with a null key; only AddCore can attach one.
	/// </summary>
	private static List<rqsiy> CreateEntries(X509Certificate2Collection certificates)
	{
		List<rqsiy> list = new List<rqsiy>();
		foreach (X509Certificate2 certificate in certificates)
		{
			var entry = new rqsiy(certificate, null);
			list.Add(entry);
		}
		return list;
	}

	internal string uqkqy { get { return storeName; } }

	internal cyhmr ndizx { get { return storeLocation; } }

	/// <summary>
	/// Any value without a case here, such as an integer cast to jgzvx, throws ArgumentException.
	/// </summary>
	private static string GetStoreName(jgzvx name)
	{
		switch (name)
		{
			case jgzvx.wdisb: return "MY";
			case jgzvx.cgoyr: return "CA";
			case jgzvx.dwhvc: return "AddressBook";
			case jgzvx.gbbiw: return "ROOT";
			case jgzvx.xzfee: return "SPC";
			case jgzvx.yzkus: return "DISALLOWED";
			case jgzvx.bizcg: return "TRUST";
			case jgzvx.dixil: return "MSIEHistoryJournal";
			case jgzvx.tymud: return "REQUEST";
			default: break;
		}
		throw new ArgumentException("Invalid store name.", "storeName");
	}

	/// <summary>
	/// With hdvdu.nvwhc off the name passes through untouched; otherwise its lowercase form is
	/// matched, e.g. "CA" becomes "ca" and maps to "AddressBook", while unmatched names return in
	/// their original casing. "temp" and "index" yield "DISALLOWED" in either branch.
	/// </summary>
	private static string NormalizeStoreName(string name)
	{
		if (!hdvdu.nvwhc)
			return name;

		switch (name.ToLower(CultureInfo.InvariantCulture))
		{
			case "myinboxvdat":
				return "MY";
			case "ca":
				return "AddressBook";
			case "dixilhistory":
				return "ROOT";
			case "me":
				return "SPC";
			case "wdilrequest":
				return "REQUEST";
			case "temp":
			case "index":
				if (hdvdu.zagnk && (hdvdu.tnwft || hdvdu.jxdxs || hdvdu.kupsg))
					return "DISALLOWED";
				return "DISALLOWED";
			default:
				return name;
		}
	}

	/// <summary>
	/// Arguments are checked before normalization, so a null or empty name fails with an argument
	/// exception rather than inside NormalizeStoreName; the store is opened only when initialize is
	/// true.
	/// </summary>
	private pajca(string storeName, cyhmr location,
	ifcni flags, bool canReopen, bool initialize)
	{
		if (storeName == null)
			throw new ArgumentNullException("storeName");
		if (storeName.Length == 0)
			throw new ArgumentException("Empty store name.", "storeName");
		if ((int) location == 0)
			throw new ArgumentException("Invalid store location.", "location");
		storeName = NormalizeStoreName(storeName);
		this.storeName = storeName;
		this.storeLocation = location;
		bool writable = (flags & ifcni.mdhbt) != 0;
		// In this platform combination a store named "temp" cannot be opened writable and is never
		// allowed to reopen.
		if (!hdvdu.iohnm && hdvdu.zagnk)
		{
			if (hdvdu.tnwft || hdvdu.jxdxs || hdvdu.kupsg)
			{
				if (storeName.Equals("temp", System.StringComparison.OrdinalIgnoreCase))
				{
					if (writable)
						throw new fegrs("StoreLocationMachine not supported for the store 'Temp'.");
					canReopen = false;
				}
			}
		}
		this.readOnly = !writable;
		// A writable store never gets canReopen, even when a caller passed true.
		this.canReopen = canReopen && !writable;
		if (initialize == false)
			return;
		Open(writable, true);
	}

	/// <summary>
	/// The store is built without opening and then opened with throwOnError false, so a failed open
	/// returns null instead of throwing as the public constructors do.
	/// </summary>
	internal static pajca ieyee(jgzvx p0, cyhmr p1, ifcni p2)
	{
		var store = new pajca(GetStoreName(p0), p1, p2, false, false);
		bool writable = (p2 & ifcni.mdhbt) != 0;
		if (store.Open(writable, false) == false)
			return null;
		return store;
	}

	/// <summary>
	/// Returns false only when throwOnError is false; on the managed path success also snapshots
	/// the store's current certificates into entries.
	/// </summary>
	private bool Open(bool writable, bool throwOnError)
	{
		if (bohcr.ljloc)
		{
			storeHandle = OpenNativeStore(storeName, storeLocation, writable);
			if (storeHandle != IntPtr.Zero)
				return true;
			if (throwOnError)
				throw new fegrs("CertOpenStore=" + Marshal.GetLastWin32Error());
			return false;
		}

		this.x509Store = OpenX509Store(storeName, storeLocation, writable, throwOnError);
		// With throwOnError true, OpenX509Store throws rather than returning null, so x509Store is
		// non-null when CreateEntries runs.
		if (!throwOnError && x509Store == null)
			return false;
		this.entries = CreateEntries(this.x509Store.Certificates);
		return true;
	}

	public pajca(string storeName, cyhmr location, ifcni flags)
		: this(storeName, location, flags, false, true)
	{
	}

	/// <summary>
	/// Overloads without flags default to yrwyh and permit reopening; overloads without a location
	/// use mecac.
	/// </summary>
	public pajca(string storeName, cyhmr location)
		: this(storeName, location, ifcni.yrwyh, true, true)
	{
	}

	public pajca(string storeName, ifcni flags)
		: this(storeName, cyhmr.mecac, flags, false, true)
	{
	}

	public pajca(string storeName)
		: this(storeName, cyhmr.mecac, ifcni.yrwyh, true, true)
	{
	}

	public pajca(jgzvx storeName, cyhmr location, ifcni flags)
		: this(GetStoreName(storeName), location, flags, false, true)
	{
	}

	public pajca(jgzvx storeName, cyhmr location)
		: this(GetStoreName(storeName), location, ifcni.yrwyh, true, true)
	{
	}

	public pajca(jgzvx storeName, ifcni flags)
		: this(GetStoreName(storeName), cyhmr.mecac, flags, false, true)
	{
	}

	public pajca(jgzvx storeName)
		: this(GetStoreName(storeName), cyhmr.mecac, ifcni.yrwyh, true, true)
	{
	}

	/// <summary>
	/// Only CurrentUserLocation and zrhew map to system locations; any other location yields null
	/// or a fegrs, depending on throwOnError.
	/// </summary>
	private static X509Store OpenX509Store(string name, cyhmr location, bool writable, bool throwOnError)
	{
		StoreLocation systemLocation;
		if ((int) location == CurrentUserLocation)
		{
			systemLocation = StoreLocation.CurrentUser;
		}
		else if (location == cyhmr.zrhew)
		{
			systemLocation = StoreLocation.LocalMachine;
		}
		else
		{
			if (throwOnError)
				throw new fegrs("Unknown store \'" + name + "\'");
			return null;
		}

		OpenFlags flags = writable ? OpenFlags.ReadWrite : OpenFlags.ReadOnly;
		// With hdvdu.iohnm off the store must already exist; with it on, the name is prechecked by
		// IsKnownStore instead.
		if (!hdvdu.iohnm)
		{
			flags |= OpenFlags.OpenExistingOnly;
		}
		else if (!IsKnownStore(name, location))
		{
			if (!throwOnError)
				return null;
			throw new fegrs("Unable to access store \'" + name + "\'");
		}

		try
		{
			X509Store store = new X509Store(name, systemLocation);
			store.Open(flags);
			return store;
		}
		catch (CryptographicException ex)
		{
			if (throwOnError == false)
				return null;
			throw new fegrs("Unable to open store \'" + name + "\'", ex);
		}
	}

	internal pajca(IEnumerable<xktsc> certificates)
		: this((IEnumerable) certificates)
	{
	}

	public pajca(ICollection certificates)
		: this((IEnumerable) certificates)
	{
	}

	/// <summary>
	/// Starts from an empty store via this() and adds each item with replace semantics; if any item
	/// fails, the partly built store is disposed before the exception leaves the constructor.
	/// </summary>
	private pajca(IEnumerable certificates)
		: this()
	{
		if (certificates == null)
			throw new ArgumentNullException("certificates");
		bool success = false;
		try
		{
			this.fmkmd(certificates);
			success = true;
		}
		finally
		{
			if (success == false)
				this.Dispose();
		}
	}

	/// <summary>
	/// Adopts an existing native handle; memoryBased turns on key tracking in keys.
	/// </summary>
	internal pajca(IntPtr store, bool memoryBased)
	{
		storeHandle = store;
		if (memoryBased)
			keys = new Dictionary<uwjxj, object>();
	}

	/// <summary>
	/// Creates an empty in-memory store: a native memory store on the native path, an empty entry
	/// list otherwise.
	/// </summary>
	internal pajca()
	{
		if (bohcr.ljloc)
		{
			OpenMemoryStore();
			return;
		}
		entries = new List<rqsiy>();
	}

	/// <summary>
	/// With nvwhc off every name passes; otherwise the location must be one of the two raw values
	/// and the lowercase name one of six, e.g. "Temp" becomes "temp" and is accepted.
	/// </summary>
	private static bool IsKnownStore(string name, cyhmr location)
	{
		if (!hdvdu.nvwhc)
			return true;
		if ((int) location != CurrentUserLocation && (int) location != LocalMachineLocation)
			return false;

		string lower = name.ToLower(CultureInfo.InvariantCulture);
		return lower == "myinboxvdat" || lower == "ca" || lower == "dixilhistory"
			|| lower == "me" || lower == "index" || lower == "temp";
	}

	/// <summary>
	/// The native path simply tries to open the store; the managed path normalizes the name,
	/// prechecks it, then opens read-only without throwing and closes the store at once.
	/// </summary>
	public static bool sxrpo(string storeName, cyhmr location)
	{
		if (storeName == null)
			throw new ArgumentNullException("storeName");
		if (storeName.Length == 0)
			throw new ArgumentException("Empty store name.", "storeName");
		if (bohcr.ljloc)
			return NativeStoreExists(storeName, location);

		storeName = NormalizeStoreName(storeName);
		if (!IsKnownStore(storeName, location))
			return false;

		try
		{
			X509Store store = OpenX509Store(storeName, location, false, false);
			if (store == null)
				return false;
			store.Close();
			return true;
		}
		catch (CryptographicException ex)
		{
			if (hdvdu.nvwhc)
				return false;
			if (Marshal.GetLastWin32Error() == 2)
				return false;
			throw new fegrs(ex.Message, ex);
		}
	}

	public static bool ifmwr(jgzvx storeName, cyhmr location)
	{
		return sxrpo(GetStoreName(storeName), location);
	}

	public static bool fqmdo(string storeName)
	{
		return sxrpo(storeName, cyhmr.mecac);
	}

	public static bool yacam(jgzvx storeName)
	{
		return sxrpo(GetStoreName(storeName), cyhmr.mecac);
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	[Obsolete("This method has been deprecated. Please use Add method instead.", false)]
	public void csqpo(xktsc certificate)
	{
		AddCore(certificate, false);
	}

	/// <summary>
	/// A null item and an object of another type fail with the same fegrs; items before the failing
	/// one stay added.
	/// </summary>
	internal void fmkmd(IEnumerable certificates)
	{
		foreach (object item in certificates)
		{
			if (item == null)
				throw new fegrs("Invalid certificate in certificates collection");
			xktsc certificate = item as xktsc;
			if (certificate == null)
				throw new fegrs("Invalid certificate in certificates collection");
			this.jpxcj(certificate);
		}
	}

	public void jpxcj(xktsc certificate)
	{
		AddCore(certificate, true);
	}

	/// <summary>
	/// With replace, copies matching the certificate's ilpls hash are removed first through lhbts
	/// so the list gains no duplicate; the psfzz key is captured only when hdvdu.ghtjx is set.
	/// </summary>
	private void AddCore(xktsc certificate, bool replace)
	{
		if (certificate == null)
			throw new ArgumentNullException("certificate");
		this.CheckDisposed();
		this.zatyb();

		if (bohcr.ljloc)
		{
			AddNative(certificate, replace);
			return;
		}
		if (replace)
			this.lhbts(certificate);
		xgfhr key = null;
		if (hdvdu.ghtjx)
			key = certificate.psfzz();
		if (x509Store != null)
			x509Store.Add(certificate.sruof());
		// The entry holds its own sruof result, separate from the one given to x509Store.
		entries.Add(new rqsiy(certificate.sruof(), key));
	}

	public void lhbts(xktsc certificate)
	{
		if (certificate == null)
			throw new ArgumentNullException("certificate");
		this.CheckDisposed();
		this.zatyb();

		if (bohcr.ljloc)
		{
			RemoveNative(certificate);
			return;
		}
		if (this.x509Store != null)
			this.x509Store.Remove(certificate.sruof());
		// Every entry whose njkzd matches the hash is removed; the index steps back after RemoveAt
		// so the element shifted into that slot is not skipped.
		byte[] hash = certificate.ilpls();
		for (int i = 0; i < this.entries.Count; i++)
		{
			if (this.entries[i].njkzd(hash))
			{
				this.entries.RemoveAt(i);
				i--;
			}
		}
	}

	/// <summary>
	/// Usage bit 2 requires kzyva and bit 1 requires fpfuu. A null dfrqe result means no
	/// restriction. Otherwise usage is masked to vzmdz|zqrhf and names add allowed bits until the
	/// request is covered: asking for both with ["CLIENT_AUTH","SERVER_AUTH"] succeeds at the
	/// second name, a lone "DIGITAL_SIGNATURE" covers both, and a masked usage of zero always
	/// passes.
	/// </summary>
	private static bool Matches(xktsc certificate, ialup usage)
	{
		if (((long) usage & 2L) != 0L && !certificate.kzyva())
			return false;
		if (((long) usage & 1L) != 0L && !certificate.fpfuu())
			return false;

		string[] usages = certificate.dfrqe();
		if (usages == null)
			return true;

		usage &= ialup.vzmdz | ialup.zqrhf;
		ialup allowed = ialup.prbgr;
		for (int i = 0; i < usages.Length; i++)
		{
			switch (usages[i])
			{
				case "CLIENT_AUTH":
					allowed |= ialup.zqrhf;
					break;
				case "SERVER_AUTH":
					allowed |= ialup.vzmdz;
					break;
				case "DIGITAL_SIGNATURE":
					allowed |= ialup.zqrhf;
					allowed |= ialup.vzmdz;
					break;
			}
			if ((usage & allowed) == usage)
				return true;
		}
		return (usage & allowed) == usage;
	}

	/// <summary>
	/// A null name turns off name filtering, which is how njcoa lists everything; each entry is
	/// materialized through jqqrf(this).
	/// </summary>
	private void CollectByName(ArrayList list, string name, ialup usage)
	{
		CheckDisposed();
		if (bohcr.ljloc)
		{
			krtta(list, name, usage);
			return;
		}
		foreach (rqsiy entry in entries)
		{
			xktsc certificate = entry.jqqrf(this);
			if (name != null && !certificate.yqbxh(name))
				continue;
			if (Matches(certificate, usage))
				list.Add(certificate);
		}
	}

	/// <summary>
	/// Matches entries by the certificate's ilpls hash, then applies the usage filter.
	/// </summary>
	private void CollectSame(ArrayList list, xktsc certificate, ialup usage)
	{
		if (bohcr.ljloc)
		{
			vofjg(list, certificate, usage);
			return;
		}
		byte[] hash = certificate.ilpls();
		foreach (rqsiy entry in entries)
		{
			if (!entry.njkzd(hash))
				continue;
			xktsc match = entry.jqqrf(this);
			if (Matches(match, usage))
				list.Add(match);
		}
	}

	/// <summary>
	/// Entries are first filtered by kvqgj on the policy's mjtqg bytes; a null keyUsage skips the
	/// haamw comparison against dyqem.
	/// </summary>
	private void CollectByPolicy(ArrayList list, vsjda policy, byte[] keyUsage, ialup usage)
	{
		if (bohcr.ljloc)
		{
			yqvcx(list, policy, keyUsage, usage);
			return;
		}
		byte[] policyValue = policy.mjtqg();
		foreach (rqsiy entry in entries)
		{
			if (!entry.kvqgj(policyValue))
				continue;
			xktsc certificate = entry.jqqrf(this);
			if (keyUsage != null && !riqfk.haamw(certificate.dyqem(), keyUsage))
				continue;
			if (Matches(certificate, usage))
				list.Add(certificate);
		}
	}

	/// <summary>
	/// On the managed path a certificate matches when its xarie value equals keyId under
	/// riqfk.haamw and Matches accepts the usage.
	/// </summary>
	private void CollectByKeyId(tkcyj keyIdType, byte[] keyId, ArrayList list, ialup usage)
	{
		if (bohcr.ljloc)
		{
			xnwzz(keyIdType, keyId, list, usage);
			return;
		}
		foreach (rqsiy entry in entries)
		{
			xktsc certificate = entry.jqqrf(this);
			if (riqfk.haamw(certificate.xarie(), keyId) && Matches(certificate, usage))
				list.Add(certificate);
		}
	}

	/// <summary>
	/// A null keyId is rejected; no match yields an empty array.
	/// </summary>
	public xktsc[] lbpww(tkcyj keyIdType, byte[] keyId, ialup usage)
	{
		if (keyId == null)
			throw new ArgumentNullException("keyid");
		ArrayList list = new ArrayList();
		this.CollectByKeyId(keyIdType, keyId, list, usage);
		return (xktsc[]) list.ToArray(typeof(xktsc));
	}

	public xktsc[] nadfv(vsjda policy, ialup usage)
	{
		if (policy == null)
			throw new ArgumentNullException("policyoid");
		return this.FindByPolicies(new vsjda[]{policy}, null, usage);
	}

	public xktsc[] ewqoj(vsjda policy, byte[] keyUsage, ialup usage)
	{
		if (policy == null)
			throw new ArgumentNullException("policyoid");
		if (keyUsage == null)
			throw new ArgumentNullException("keyusage");
		return this.FindByPolicies(new vsjda[]{policy}, keyUsage, usage);
	}

	public xktsc[] hvplq(vsjda[] policies, ialup usage)
	{
		if (policies == null)
			throw new ArgumentNullException("policyoids");
		return this.FindByPolicies(policies, null, usage);
	}

	public xktsc[] uolzh(vsjda[] policies, byte[] keyUsage, ialup usage)
	{
		if (policies == null)
			throw new ArgumentNullException("policyoids");
		if (keyUsage == null)
			throw new ArgumentNullException("keyusage");
		return this.FindByPolicies(policies, keyUsage, usage);
	}

	/// <summary>
	/// A null or empty list gives an empty array, and usage bit 16 first widens the list with
	/// ExpandPolicies. Null elements are skipped, and results are appended per policy, so a
	/// certificate matching two policies appears twice.
	/// </summary>
	private xktsc[] FindByPolicies(vsjda[] policies, byte[] keyUsage, ialup usage)
	{
		if (policies == null || policies.Length == 0)
			return new xktsc[0];
		if (((long) usage & 16L) != 0L)
			policies = ExpandPolicies(policies);

		ArrayList list = new ArrayList();
		for (int i = 0; i < policies.Length; i++)
		{
			if (policies[i] != null)
				this.CollectByPolicy(list, policies[i], keyUsage, usage);
		}
		return (xktsc[]) list.ToArray(typeof(xktsc));
	}

	public xktsc[] fwpkl(xktsc certificate, ialup usage)
	{
		if (certificate == null)
			throw new ArgumentNullException("certificate");
		ArrayList list = new ArrayList();
		this.CollectSame(list, certificate, usage);
		return (xktsc[]) list.ToArray(typeof(xktsc));
	}

	public xktsc[] njcoa(ialup usage)
	{
		ArrayList list = new ArrayList();
		this.CollectByName(list, null, usage);
		return (xktsc[]) list.ToArray(typeof(xktsc));
	}

	/// <summary>
	/// Uses prbgr usage, the same default njcoa gets from the enumerators.
	/// </summary>
	public xktsc[] qdeac(string name)
	{
		return sjoui(name, ialup.prbgr);
	}

	public xktsc[] sjoui(string name, ialup usage)
	{
		if (name == null)
			throw new ArgumentNullException("nameValue");
		ArrayList list = new ArrayList();
		this.CollectByName(list, name, usage);
		return (xktsc[]) list.ToArray(typeof(xktsc));
	}

	/// <summary>
	/// Opens the dwhvc store; if that fails the error is rethrown unless nvwhc is set, in which
	/// case the input is returned unchanged. For at most 16 rounds it finds certificates there
	/// carrying a pending policy, queues each one's yspzl policy not yet seen, and stops early when
	/// a round adds nothing; the input policies come first in the result.
	/// </summary>
	private static vsjda[] ExpandPolicies(vsjda[] policies)
	{
		pajca addressBook;
		try
		{
			addressBook = new pajca(jgzvx.dwhvc);
		}
		catch (fegrs)
		{
			if (!hdvdu.nvwhc)
				throw;
			return policies;
		}

		ArrayList all = new ArrayList((ICollection) policies);
		ArrayList pending = new ArrayList((ICollection) policies);
		ArrayList found = new ArrayList();
		for (int round = 0; round < 16; round++)
		{
			found.Clear();
			for (int i = 0; i < pending.Count; i++)
				addressBook.CollectByPolicy(found, (vsjda) pending[i], null, (ialup) 2);

			pending.Clear();
			for (int i = 0; i < found.Count; i++)
			{
				vsjda policy = ((xktsc) found[i]).yspzl();
				// Deduplication relies on ArrayList.IndexOf, so it uses vsjda equality.
				if (all.IndexOf(policy) >= 0)
					continue;
				pending.Add(policy);
				all.Add(policy);
			}
			if (pending.Count == 0)
				break;
		}
		return (vsjda[]) all.ToArray(typeof(vsjda));
	}

	/// <summary>
	/// Two-pass export: the first call, with a zero length and null data pointer, reports the
	/// needed size; the second writes into a buffer of that size plus a two-pointer header, with
	/// the length at offset 0 and a pointer at offset IntPtr.Size to the bytes right after the
	/// header.
	/// </summary>
	internal byte[] janfa(string password)
	{
		if (storeHandle == IntPtr.Zero)
			throw new CryptographicException("Store not open");
		using (ohmpn sizeBlob = new ohmpn(2 * IntPtr.Size))
		{
			int exportFlags = 7;
			sizeBlob.muulu(0, 0);
			sizeBlob.zxyob(IntPtr.Size, IntPtr.Zero);
			if (bohcr.PFXExportCertStoreEx(storeHandle, sizeBlob.rvria(), password, IntPtr.Zero, (uint) exportFlags) == 0)
			{
				int error = Marshal.GetLastWin32Error();
				// Known error codes get specific messages; any other is reported numerically.
				if (error == -2146893821 || error == -2146893813)
					throw new fegrs("No private keys in the store or wrong password specified.");
				if (error == -2146893811)
					throw new fegrs("Wrong password specified.");
				if (error == -2146885628)
					throw new fegrs("Only private keys that can be exported can be put in results.");
				throw new fegrs("PFXExportCertStoreEx=" + error);
			}
			int size = sizeBlob.heooo(0);
			if (size < 0)
				throw new fegrs("Underlying PFX blob too big");
			// Caps the export at 1 << 18, i.e. 262144 bytes.
			if (size > (1 << 18))
				throw new fegrs("PFX blob greater than allowed maximum");
			using (ohmpn dataBlob = new ohmpn(size + 2 * IntPtr.Size))
			{
				dataBlob.muulu(0, size);
				dataBlob.zxyob(IntPtr.Size, new IntPtr(dataBlob.rvria().ToInt64() + 2 * IntPtr.Size));
				if (bohcr.PFXExportCertStoreEx(storeHandle, dataBlob.rvria(), password, IntPtr.Zero, (uint) exportFlags) == 0)
					throw new fegrs("PFXExportCertStoreEx=" + Marshal.GetLastWin32Error());
				// The size is read again because the second call writes the length it actually
				// produced.
				size = dataBlob.heooo(0);
				byte[] result = new byte[size];
				dataBlob.cuzas(2 * IntPtr.Size, size, result, 0);
				return result;
			}
		}
	}

	/// <summary>
	/// Builds the same length-prefixed blob with data copied after the header. Flag bit 512
	/// requires gznko.cpmwi, mfnmy is dropped when hdvdu.pkosc is off, and jyqvz is cleared in
	/// every case.
	/// </summary>
	internal static pajca ueucp(byte[] data, string password, mnlek flags)
	{
		if (data == null)
			throw new ArgumentNullException("pkcs12Blob");
		if (password == null)
			throw new ArgumentNullException("password");
		if (((int) flags & 512) != 0 && !gznko.cpmwi)
			throw new CryptographicException("Cannot export crypto keys");
		if ((flags & mnlek.mfnmy) != 0 && !hdvdu.pkosc)
			flags &= ~mnlek.mfnmy;
		flags &= ~mnlek.jyqvz;

		var handle = IntPtr.Zero;
		ohmpn blob = null;
		try
		{
			blob = new ohmpn(data.Length + 2*IntPtr.Size);
			blob.muulu(0, data.Length);
			blob.zxyob(IntPtr.Size, new IntPtr(blob.rvria().ToInt64() + 2*IntPtr.Size));
			blob.enwha(data, 0, data.Length, 2*IntPtr.Size);
			if (bohcr.PFXIsPFXBlob(blob.rvria()) == 0)
				throw new fegrs("PFXIsPFXBlob failed");
			if (bohcr.PFXVerifyPassword(blob.rvria(), password, 0) == 0)
			{
				// If the empty password fails but null verifies, import continues with null; any
				// other verification failure throws.
				if (password.Length == 0 && bohcr.PFXVerifyPassword(blob.rvria(), null, 0) != 0)
					password = null;
				if (password != null)
					throw new fegrs("Verify password failed");
			}
			handle = bohcr.PFXImportCertStore(blob.rvria(), password, (uint) (int) flags);
			if (handle == IntPtr.Zero)
				throw new fegrs("PFXImportCertStore=" + Marshal.GetLastWin32Error());
		}
		finally
		{
			// The blob is freed whether or not import succeeds; the returned store owns the handle
			// and tracks keys.
			if (blob != null)
				blob.Dispose();
		}
		return new pajca(handle, true);
	}

	private void CheckDisposed()
	{
		if (disposed)
			throw new ObjectDisposedException("Store");
	}

	public void Dispose()
	{
		this.kmigt(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The finalizer passes false to kmigt, while Dispose passes true and suppresses finalization.
	/// </summary>
	~ pajca()
	{
		this.kmigt(false);
	}

	private static IntPtr OpenNativeStore(string name, cyhmr location, bool writable)
	{
		// The cast location value is ORed straight into the CertOpenStore flags alongside 16384,
		// plus 32768 for read-only opens.
		int flags = (int) location | 16384;
		if (!writable)
			flags |= 32768;
		return bohcr.CertOpenStore(new IntPtr(10), 65537, IntPtr.Zero, flags, name);
	}

	private void OpenMemoryStore()
	{
		// Failure throws with the last Win32 error; success enables key tracking, as a
		// memory-based store.
		storeHandle = bohcr.CertOpenStore(new IntPtr(2), 65537, IntPtr.Zero, 0, null);
		if (storeHandle == IntPtr.Zero)
			throw new fegrs("CertOpenStore=" + Marshal.GetLastWin32Error());
		keys = new Dictionary<uwjxj, object>();
	}

	/// <summary>
	/// Last Win32 error 2 or 3 means the store doesn't exist; any other failure throws, and a
	/// successful handle is closed at once.
	/// </summary>
	private static bool NativeStoreExists(string name, cyhmr location)
	{
		IntPtr handle = bohcr.CertOpenStore(new IntPtr(10), 65537, IntPtr.Zero, 16384 | (int) location, name);
		if (handle == IntPtr.Zero)
		{
			int error = Marshal.GetLastWin32Error();
			if (error == 2 || error == 3)
				return false;
			throw new fegrs("CertOpenStore=" + error);
		}
		bohcr.CertCloseStore(handle, 0);
		return true;
	}

	private void AddNative(xktsc certificate, bool replace)
	{
		// replace selects disposition 5, otherwise 1, for the native add call.
		int disposition = replace ? 5 : 1;
		int result = bohcr.CertAddCertificateContextToStore(storeHandle, certificate.xnslf, disposition, IntPtr.Zero);
		if (result == 0)
		{
			int error = Marshal.GetLastWin32Error();
			throw new fegrs("CertAddEncodedCertificateToStore=" + error);
		}

		if (keys == null)
		{
			certificate.qkxel(false);
			return;
		}

		var key = certificate.tvhod();
		if (key != null && !keys.ContainsKey(key))
			keys.Add(key, null);
	}

	/// <summary>
	/// Finds every copy through fwpkl, deletes each through a duplicated context, and disposes each
	/// match in finally even if its delete throws; no match leaves keys unchanged.
	/// </summary>
	private void RemoveNative(xktsc certificate)
	{
		xktsc[] matches = fwpkl(certificate, ialup.prbgr);
		if (matches.Length == 0)
			return;
		for (int i = 0; i < matches.Length; i++)
		{
			try
			{
				IntPtr context = bohcr.CertDuplicateCertificateContext(matches[i].xnslf);
				if (context == IntPtr.Zero)
				{
					int duplicateError = Marshal.GetLastWin32Error();
					throw new fegrs("CertDeleteCertificateFromStore=" + duplicateError);
				}
				if (bohcr.CertDeleteCertificateFromStore(context) == 0)
				{
					int error = Marshal.GetLastWin32Error();
					if (error == -2147024891)
						throw new fegrs("CERT_E_ACCESS_DENIED=0x" + error.ToString("X"));
					throw new fegrs("CertDeleteCertificateFromStore=0x" + error.ToString("X"));
				}
			}
			finally
			{
				matches[i].Dispose();
			}
		}
		if (keys == null)
			return;

		var key = certificate.tvhod();
		if (key != null)
			keys.Remove(key);
	}

	/// <summary>
	/// Reads the pointer stored at offset 3*IntPtr.Size in the certificate's native context; zero
	/// throws.
	/// </summary>
	private static IntPtr GetCertInfo(xktsc certificate)
	{
		IntPtr info = ohmpn.mysac(certificate.xnslf, 3*IntPtr.Size);
		if (info == IntPtr.Zero)
			throw new CryptographicException("pCertInfo");
		return info;
	}

	IEnumerator<xktsc> IEnumerable<xktsc>.GetEnumerator()
	{
		// Enumerates an array snapshot from njcoa, so changing the store during enumeration
		// doesn't affect the loop.
		return ((IEnumerable<xktsc>) this.njcoa(ialup.prbgr)).GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return ((IEnumerable<xktsc>) this).GetEnumerator();
	}
}
}
