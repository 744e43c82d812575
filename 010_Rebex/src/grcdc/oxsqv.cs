/*
 * Presents several file-system sources as one tree and sends each node or path operation to
 * whichever registry entry owns it. The second constructor builds the root tree, optionally wraps
 * it in a filter and mounts every registry entry under it, then merges the tree back into the
 * registry through ApplyRegistry. Most interface members resolve the owner with mwogi.xgxjw (by
 * node) or mwogi.exjvl (by path) and forward the call unchanged. Each event accessor records its
 * handler in handlers and also hooks it onto the current sources, so sources that join later
 * through UpdateSources can be given the same subscriptions. A static instance and a lazily
 * rebuilt tree of local drives are exposed through static properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace grcdc
{
	/// <summary>
	/// Implements the interfaces mostly by forwarding; the root and registry entries are cast to
	/// the interface each call needs, so they must implement it or the cast throws.
	/// </summary>
	internal sealed class oxsqv :
		ntajn,
		ecrjh,
		vwbjm,
		xiirb,
		IDisposable,
		rsesy,
		hchbx
	{
		#region Declarations

		public const string jxohc = "ThisPC";
		/// <summary>
		/// Name given to the root node of the drive tree built in RefreshDrives.
		/// </summary>
		const string DrivesRootName = "VfsFileSystem";

		/// <summary>
		/// Shared instance returned by rpkjd, made by the private parameterless constructor, so it
		/// has a registry and id but no root tree or settings.
		/// </summary>
		static readonly oxsqv instance;
		/// <summary>
		/// Holds the drive tree that RefreshDrives rebuilds whenever htktw is read.
		/// </summary>
		static readonly nddki<ecrjh> drivesHolder;
		/// <summary>
		/// Set once per constructor: generated by idProvider in the registry-only constructor, or
		/// taken from the caller in the other one.
		/// </summary>
		readonly string systemId = null;

		/// <summary>
		/// Set only at the end of Dispose, so a throw earlier in Dispose leaves it false and a
		/// later call runs the whole sequence again.
		/// </summary>
		bool disposed;

		/// <summary>
		/// Keeps every event subscription keyed by its sredm value, so UpdateSources can attach the
		/// same handlers to sources that appear later and detach them from sources that leave.
		/// </summary>
		cevfz handlers;

		/// <summary>
		/// Assigned only in BuildTree and the filter step, so it stays null for instances built
		/// with the registry-only constructor.
		/// </summary>
		ntajn root;
		jdvns idProvider;
		/// <summary>
		/// Current registry; replaced by ApplyRegistry whenever the registry is updated.
		/// </summary>
		nddki<bxsoz> registryHolder;
		/// <summary>
		/// Registry entries that also act as event sources, kept so the next update can work out
		/// which ones were added and which were removed.
		/// </summary>
		nddki<IEnumerable<ntajn>> sourcesHolder;
		/// <summary>
		/// Null unless the options constructor ran, which is why Dispose checks it before use.
		/// </summary>
		xtjmw settings;

		#endregion

		#region Initialization

		/// <summary>
		/// Creates the shared instance first; its constructor does not touch drivesHolder, so
		/// creating the holder afterwards is harmless.
		/// </summary>
		static oxsqv()
		{
			instance = new oxsqv();
			drivesHolder = new nddki<ecrjh>();
		}

		/// <summary>
		/// Registry-only construction: no settings and no tree are built, and the id comes from
		/// idProvider.
		/// </summary>
		public oxsqv(bxsoz registry)
		{
			if (registry == null)
				throw new ArgumentNullException("mkgkg");

			// Must run before the id is requested and the registry is stored, because it creates
			// idProvider and registryHolder.
			Initialize();

			systemId = idProvider.fzvbw(this);
			registryHolder.hcuwu(registry);
		}

		/// <summary>
		/// Full construction; throws on a null registry or a null or empty id, with options
		/// defaulting to a new xtjmw.
		/// </summary>
		public oxsqv(string operatingSystemId, bxsoz registry, xtjmw options = null)
		{
			fepnt = options ?? new xtjmw();

			if (registry == null)
				throw new ArgumentNullException("mkgkg");

			if (string.IsNullOrEmpty(operatingSystemId))
				throw new ArgumentException("operatingSystemId");

			// Creates the holders and the handler store that every later step here writes to.
			Initialize();

			systemId = operatingSystemId;
			// Stored before BuildTree because MountFileSystems reads the entries through mwogi.
			registryHolder.hcuwu(registry);

			BuildTree();

			// Registration with whgbj is paired with the tmkku call in Dispose under the same
			// rydqg flag.
			if (fepnt.rydqg)
				whgbj.lfgin(systemId, this);

			// Needs the finished root, so this must follow BuildTree; the registry returns an
			// updated registry that includes this id and tree.
			bxsoz updated = registry.rmsrz(bilqk, root);
			// Attaches event handlers to any new sources, propagates the registry to its entries
			// and stores it as current.
			ApplyRegistry(updated);
		}


		/// <summary>
		/// Used only for the static instance, with a fresh kvppj as its registry.
		/// </summary>
		oxsqv() : this(new kvppj()) { }

		#endregion

		#region Properties

		public xtjmw fepnt
		{
			get { return settings; }
			private set { settings = value; }
		}

		public static ecrjh rpkjd
		{
			get { return instance; }
		}

		/// <summary>
		/// Every read enumerates the machine's drives again through RefreshDrives before returning
		/// the held tree.
		/// </summary>
		public static ecrjh htktw
		{
			get
			{
				RefreshDrives();
				return drivesHolder.dwnec;
			}
		}

		public bxsoz mwogi
		{
			get { return registryHolder.dwnec; }
		}

		IEnumerable<ntajn> sources
		{
			get { return sourcesHolder.dwnec; }
		}

		#endregion

		#region Interface Methods

		/// <summary>
		/// The target must be an xtecu, otherwise ArgumentException; the registry entry that owns
		/// that node answers the call.
		/// </summary>
		public T uvutq<T>(object target, string name)
		{
			xtecu node = target as xtecu ?? throw new ArgumentException(nameof(target));
			return ((vwbjm)mwogi.xgxjw(node)).uvutq<T>(target, name);
		}

		public void gzszh<T>(object target, string name, T value)
		{
			xtecu node = target as xtecu ?? throw new ArgumentException(nameof(target));
			((vwbjm)mwogi.xgxjw(node)).gzszh(target, name, value);
		}

		/// <summary>
		/// The parent node selects the owning registry entry, which creates the new child.
		/// </summary>
		public jzawt uited(string name, jwudm parent, egrue options)
		{
			return ((xiirb)mwogi.xgxjw(parent)).uited(name, parent, options);
		}

		public rojik zapnc(string name, jwudm parent, egrue options)
		{
			return ((xiirb)mwogi.xgxjw(parent)).zapnc(name, parent, options);
		}

		public jwudm jdqhb(string name, jwudm parent, egrue options)
		{
			return ((xiirb)mwogi.xgxjw(parent)).jdqhb(name, parent, options);
		}

		/// <summary>
		/// Disposes each registry entry, then the stored subscriptions, then removes the
		/// registration made in the constructor; repeated calls do nothing once the flag is set.
		/// </summary>
		public void Dispose()
		{
			if (disposed)
				return;

			// Each registry entry is cast to IDisposable, so an entry that does not implement it
			// makes this throw.
			mwogi.vywrm().zsorp(_ => ((IDisposable)_).Dispose());
			handlers.Dispose();

			if (fepnt != null && fepnt.rydqg)
				whgbj.tmkku(systemId);

			disposed = true;
		}

		public string bilqk => systemId;
		public qjqcg qbeya => ((ecrjh)root).qbeya;

		public object mikfn
		{
			get { return ((ecrjh)root).mikfn; }
			set { ((ecrjh)root).mikfn = value; }
		}

		/// <summary>
		/// Forwards to the root tree, which is only assigned by the options constructor.
		/// </summary>
		public jwudm tbkfn()
		{
			return ((rsesy)root).tbkfn();
		}

		/// <summary>
		/// Groups the paths by mlgwf and lets the entry found for each key resolve its whole group
		/// at once; ToArray runs the lookups immediately. Groups follow the first appearance of
		/// their key, so keys A, B, A give A's two paths first, then B's one.
		/// </summary>
		public IEnumerable<xtecu> eskhy(IEnumerable<figwy> paths)
		{
			return paths.GroupBy(_ => _.mlgwf).SelectMany(ResolveGroup).ToArray();
		}

		public xtecu xtlog(figwy path)
		{
			return ((rsesy)mwogi.exjvl(path)).xtlog(path);
		}

		public bool fqrhg(figwy path)
		{
			return ((rsesy)mwogi.exjvl(path)).fqrhg(path);
		}

		public bool ztxuw(xtecu node)
		{
			return ((rsesy)mwogi.xgxjw(node)).ztxuw(node);
		}

		/// <summary>
		/// Calls that take a node and a target are dispatched on the first node, unlike tiwcg and
		/// fgzis, which use the target.
		/// </summary>
		public xtecu xyofy(xtecu node, xtecu target)
		{
			return mwogi.xgxjw(node).xyofy(node, target);
		}

		public xtecu mretg(figwy path, xtecu target)
		{
			return mwogi.exjvl(path).mretg(path, target);
		}

		public xtecu dcddu(xtecu node, string name)
		{
			return mwogi.xgxjw(node).dcddu(node, name);
		}

		public xtecu wiaol(figwy path, string name)
		{
			return mwogi.exjvl(path).wiaol(path, name);
		}

		public xtecu tzwuu(xtecu node, xtecu target)
		{
			return mwogi.xgxjw(node).tzwuu(node, target);
		}

		public xtecu xgryr(xtecu node, figwy targetPath)
		{
			return mwogi.xgxjw(node).xgryr(node, targetPath);
		}

		public xtecu dxnzj(figwy path, xtecu target)
		{
			return mwogi.exjvl(path).dxnzj(path, target);
		}

		/// <summary>
		/// Dispatched on the target, so the entry that owns the destination performs the operation.
		/// </summary>
		public xtecu tiwcg(xtecu source, xtecu target)
		{
			return mwogi.xgxjw(target).tiwcg(source, target);
		}

		public xtecu cwqzg(figwy sourcePath, figwy targetPath)
		{
			// Both paths are passed along, but only the target path chooses the entry.
			return mwogi.exjvl(targetPath).cwqzg(sourcePath, targetPath);
		}

		public xtecu fgzis(figwy sourcePath, xtecu target)
		{
			return mwogi.xgxjw(target).fgzis(sourcePath, target);
		}

		public xtecu igmnr(xtecu source, figwy targetPath)
		{
			return mwogi.exjvl(targetPath).igmnr(source, targetPath);
		}

		public xtecu exwmd(xtecu node)
		{
			return mwogi.xgxjw(node).exwmd(node);
		}

		public xtecu wzovf(figwy path)
		{
			return mwogi.exjvl(path).wzovf(path);
		}

		public crhyx rgmbr(figwy path, itrlf mode)
		{
			return mwogi.exjvl(path).rgmbr(path, mode);
		}

		public crhyx rgdwe(xtecu node, itrlf mode)
		{
			return mwogi.xgxjw(node).rgdwe(node, mode);
		}

		public xtecu hkdlv(figwy path, crhyx content)
		{
			return mwogi.exjvl(path).hkdlv(path, content);
		}

		public xtecu ghmme(xtecu node, crhyx content)
		{
			return mwogi.xgxjw(node).ghmme(node, content);
		}

		public xtecu bcrdh(xtecu node, jpzxs value)
		{
			return mwogi.xgxjw(node).bcrdh(node, value);
		}

		public xtecu rnkim(figwy path, jpzxs value)
		{
			return mwogi.exjvl(path).rnkim(path, value);
		}

		public long hzstr(xtecu node)
		{
			return mwogi.xgxjw(node).hzstr(node);
		}

		public long csmgu(figwy path)
		{
			return mwogi.exjvl(path).csmgu(path);
		}

		public jpzxs eiquc(xtecu node)
		{
			return mwogi.xgxjw(node).eiquc(node);
		}

		public jpzxs faqsu(figwy path)
		{
			return mwogi.exjvl(path).faqsu(path);
		}

		public mcied vyxpf(xtecu node)
		{
			return mwogi.xgxjw(node).vyxpf(node);
		}

		public mcied sfwrz(figwy path)
		{
			return mwogi.exjvl(path).sfwrz(path);
		}

		public xtecu vgxjq(xtecu node, mcied value)
		{
			return mwogi.xgxjw(node).vgxjq(node, value);
		}

		public xtecu tcmkf(figwy path, mcied value)
		{
			return mwogi.exjvl(path).tcmkf(path, value);
		}

		public IEnumerable<TNode> ypgba<TNode>(xtecu node, zxeln kind = zxeln.iatqj) where TNode : class, xtecu
		{
			return mwogi.xgxjw(node).ypgba<TNode>(node, kind);
		}

		public IEnumerable<TNode> dmwlp<TNode>(figwy path, zxeln kind = zxeln.iatqj) where TNode : class, xtecu
		{
			return mwogi.exjvl(path).dmwlp<TNode>(path, kind);
		}

		public figwy ewynh(xtecu node)
		{
			return mwogi.xgxjw(node).ewynh(node);
		}

		public override string ToString()
		{
			return "vfs";
		}

		/// <summary>
		/// Every event accessor below follows this pattern: the handler is stored in handlers under
		/// its own sredm key and also added to, or removed from, the matching event of each current
		/// source.
		/// </summary>
		public event EventHandler<mcgws<object>> okzau
		{
			add
			{
				// Storing the handler here lets AttachHandlers hook it onto sources that join
				// after this subscription.
				handlers.mswsy(sredm.xqwsx, value, null);
				sources.zsorp(_ => _.pmfes += value);
			}

			remove
			{
				handlers.pihin(sredm.xqwsx, value, null);
				sources.zsorp(_ => _.pmfes -= value);
			}
		}

		public event EventHandler<wrhvi<jwudm>> aghfx
		{
			add
			{
				handlers.mswsy(sredm.xnhtx, value, null);
				sources.zsorp(_ => _.hatbl += value);
			}

			remove
			{
				handlers.pihin(sredm.xnhtx, value, null);
				sources.zsorp(_ => _.hatbl -= value);
			}
		}

		public event EventHandler<wrhvi<jwudm>> aswdc
		{
			add
			{
				handlers.mswsy(sredm.seayf, value, null);
				sources.zsorp(_ => _.cxnba += value);
			}

			remove
			{
				handlers.pihin(sredm.seayf, value, null);
				sources.zsorp(_ => _.cxnba -= value);
			}
		}

		public event EventHandler<mcgws<IEnumerable<figwy>>> ubcdg
		{
			add
			{
				handlers.mswsy(sredm.wgoqy, value, null);
				sources.zsorp(_ => _.jnbxt += value);
			}

			remove
			{
				handlers.pihin(sredm.wgoqy, value, null);
				sources.zsorp(_ => _.jnbxt -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>> dxkfz
		{
			add
			{
				handlers.mswsy(sredm.fcecd, value, null);
				sources.zsorp(_ => _.pzvre += value);
			}

			remove
			{
				handlers.pihin(sredm.fcecd, value, null);
				sources.zsorp(_ => _.pzvre -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>> elqmv
		{
			add
			{
				handlers.mswsy(sredm.okdie, value, null);
				sources.zsorp(_ => _.uxbdv += value);
			}

			remove
			{
				handlers.pihin(sredm.okdie, value, null);
				sources.zsorp(_ => _.uxbdv -= value);
			}
		}

		public event EventHandler<mcgws<figwy>> zvmyj
		{
			add
			{
				handlers.mswsy(sredm.erxvy, value, null);
				sources.zsorp(_ => _.rkyyj += value);
			}

			remove
			{
				handlers.pihin(sredm.erxvy, value, null);
				sources.zsorp(_ => _.rkyyj -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<figwy, xtecu>>> zxkyp
		{
			add
			{
				handlers.mswsy(sredm.yzywa, value, null);
				sources.zsorp(_ => _.brtxl += value);
			}

			remove
			{
				handlers.pihin(sredm.yzywa, value, null);
				sources.zsorp(_ => _.brtxl -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<figwy, xtecu>>> kmmum
		{
			add
			{
				handlers.mswsy(sredm.pxgee, value, null);
				sources.zsorp(_ => _.roisz += value);
			}

			remove
			{
				handlers.pihin(sredm.pxgee, value, null);
				sources.zsorp(_ => _.roisz -= value);
			}
		}

		public event EventHandler<mcgws<xtecu>> ivode
		{
			add
			{
				handlers.mswsy(sredm.klbsd, value, null);
				sources.zsorp(_ => _.irxam += value);
			}

			remove
			{
				handlers.pihin(sredm.klbsd, value, null);
				sources.zsorp(_ => _.irxam -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, bool>>> tkwdh
		{
			add
			{
				handlers.mswsy(sredm.mvepb, value, null);
				sources.zsorp(_ => _.pohns += value);
			}

			remove
			{
				handlers.pihin(sredm.mvepb, value, null);
				sources.zsorp(_ => _.pohns -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, bool>>> kxnvg
		{
			add
			{
				handlers.mswsy(sredm.dfsja, value, null);
				sources.zsorp(_ => _.yfjcg += value);
			}

			remove
			{
				handlers.pihin(sredm.dfsja, value, null);
				sources.zsorp(_ => _.yfjcg -= value);
			}
		}

		public event EventHandler<mcgws<xtecu>> uaigq
		{
			add
			{
				handlers.mswsy(sredm.edasl, value, null);
				sources.zsorp(_ => _.kebxo += value);
			}

			remove
			{
				handlers.pihin(sredm.edasl, value, null);
				sources.zsorp(_ => _.kebxo -= value);
			}
		}

		public event EventHandler<wrhvi<xtecu>> dumsq
		{
			add
			{
				handlers.mswsy(sredm.hiamq, value, null);
				sources.zsorp(_ => _.blycx += value);
			}

			remove
			{
				handlers.pihin(sredm.hiamq, value, null);
				sources.zsorp(_ => _.blycx -= value);
			}
		}

		public event EventHandler<wrhvi<xtecu>> qexkp
		{
			add
			{
				handlers.mswsy(sredm.bfvdq, value, null);
				sources.zsorp(_ => _.xelwp += value);
			}

			remove
			{
				handlers.pihin(sredm.bfvdq, value, null);
				sources.zsorp(_ => _.xelwp -= value);
			}
		}

		public event EventHandler<mcgws<Tuple<string, xtecu>>> yxknp
		{
			add
			{
				handlers.mswsy(sredm.whfnu, value, null);
				sources.zsorp(_ => _.rmrly += value);
			}

			remove
			{
				handlers.pihin(sredm.whfnu, value, null);
				sources.zsorp(_ => _.rmrly -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<string, xtecu>>> xvaau
		{
			add
			{
				handlers.mswsy(sredm.hsdvt, value, null);
				sources.zsorp(_ => _.ixhub += value);
			}

			remove
			{
				handlers.pihin(sredm.hsdvt, value, null);
				sources.zsorp(_ => _.ixhub -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> igpbe
		{
			add
			{
				handlers.mswsy(sredm.eorff, value, null);
				sources.zsorp(_ => _.mmace += value);
			}

			remove
			{
				handlers.pihin(sredm.eorff, value, null);
				sources.zsorp(_ => _.mmace -= value);
			}
		}

		public event EventHandler<mcgws<xtecu>> umvuu
		{
			add
			{
				handlers.mswsy(sredm.ehrws, value, null);
				sources.zsorp(_ => _.utgfk += value);
			}

			remove
			{
				handlers.pihin(sredm.ehrws, value, null);
				sources.zsorp(_ => _.utgfk -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, figwy>>> jirjn
		{
			add
			{
				handlers.mswsy(sredm.lwmoy, value, null);
				sources.zsorp(_ => _.txcfc += value);
			}

			remove
			{
				handlers.pihin(sredm.lwmoy, value, null);
				sources.zsorp(_ => _.txcfc -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, figwy>>> mybfa
		{
			add
			{
				handlers.mswsy(sredm.zyuah, value, null);
				sources.zsorp(_ => _.kjoff += value);
			}

			remove
			{
				handlers.pihin(sredm.zyuah, value, null);
				sources.zsorp(_ => _.kjoff -= value);
			}
		}

		public event EventHandler<mcgws<Tuple<xtecu, xtecu>>> uuqva
		{
			add
			{
				handlers.mswsy(sredm.odpep, value, null);
				sources.zsorp(_ => _.lbjjs += value);
			}

			remove
			{
				handlers.pihin(sredm.odpep, value, null);
				sources.zsorp(_ => _.lbjjs -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<figwy, xtecu, xtecu>>> czeyr
		{
			add
			{
				handlers.mswsy(sredm.vfrxd, value, null);
				sources.zsorp(_ => _.trdew += value);
			}

			remove
			{
				handlers.pihin(sredm.vfrxd, value, null);
				sources.zsorp(_ => _.trdew -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> ikzsm
		{
			add
			{
				handlers.mswsy(sredm.mjcom, value, null);
				sources.zsorp(_ => _.cxkfu += value);
			}

			remove
			{
				handlers.pihin(sredm.mjcom, value, null);
				sources.zsorp(_ => _.cxkfu -= value);
			}
		}

		public event EventHandler<mcgws<Tuple<xtecu, xtecu>>> ejybt
		{
			add
			{
				handlers.mswsy(sredm.mqjxz, value, null);
				sources.zsorp(_ => _.vyljx += value);
			}

			remove
			{
				handlers.pihin(sredm.mqjxz, value, null);
				sources.zsorp(_ => _.vyljx -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> wufdy 
		{
			add
			{
				handlers.mswsy(sredm.sgdhr, value, null);
				sources.zsorp(_ => _.yooaj += value);
			}

			remove
			{
				handlers.pihin(sredm.sgdhr, value, null);
				sources.zsorp(_ => _.yooaj -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> hhzrs
		{
			add
			{
				handlers.mswsy(sredm.nmedo, value, null);
				sources.zsorp(_ => _.bnmrw += value);
			}

			remove
			{
				handlers.pihin(sredm.nmedo, value, null);
				sources.zsorp(_ => _.bnmrw -= value);
			}
		}

		public event EventHandler<mcgws<xtecu>> wwjvh
		{
			add
			{
				handlers.mswsy(sredm.qouty, value, null);
				sources.zsorp(_ => _.kswre += value);
			}

			remove
			{
				handlers.pihin(sredm.qouty, value, null);
				sources.zsorp(_ => _.kswre -= value);
			}
		}

		public event EventHandler<wrhvi<xtecu>> dbuht
		{
			add
			{
				handlers.mswsy(sredm.jnczl, value, null);
				sources.zsorp(_ => _.bstlq += value);
			}

			remove
			{
				handlers.pihin(sredm.jnczl, value, null);
				sources.zsorp(_ => _.bstlq -= value);
			}
		}

		public event EventHandler<wrhvi<xtecu>> zipig
		{
			add
			{
				handlers.mswsy(sredm.spovt, value, null);
				sources.zsorp(_ => _.ckvcw += value);
			}

			remove
			{
				handlers.pihin(sredm.spovt, value, null);
				sources.zsorp(_ => _.ckvcw -= value);
			}
		}

		public event EventHandler<mcgws<Tuple<xtecu, crhyx>>> glsbt
		{
			add
			{
				handlers.mswsy(sredm.pffwx, value, null);
				sources.zsorp(_ => _.ybdcx += value);
			}

			remove
			{
				handlers.pihin(sredm.pffwx, value, null);
				sources.zsorp(_ => _.ybdcx -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, crhyx>>> ckofm
		{
			add
			{
				handlers.mswsy(sredm.fncbl, value, null);
				sources.zsorp(_ => _.yyzmn += value);
			}

			remove
			{
				handlers.pihin(sredm.fncbl, value, null);
				sources.zsorp(_ => _.yyzmn -= value);
			}
		}

		public event EventHandler<wrhvi<xtecu>> mixxc
		{
			add
			{
				handlers.mswsy(sredm.vmdra, value, null);
				sources.zsorp(_ => _.ogyns += value);
			}

			remove
			{
				handlers.pihin(sredm.vmdra, value, null);
				sources.zsorp(_ => _.ogyns -= value);
			}
		}

		public event EventHandler<mcgws<Tuple<xtecu, jpzxs>>> fvedh
		{
			add
			{
				handlers.mswsy(sredm.nskuh, value, null);
				sources.zsorp(_ => _.xugdd += value);
			}

			remove
			{
				handlers.pihin(sredm.nskuh, value, null);
				sources.zsorp(_ => _.xugdd -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, jpzxs>>> xqrew
		{
			add
			{
				handlers.mswsy(sredm.gdoij, value, null);
				sources.zsorp(_ => _.afutu += value);
			}

			remove
			{
				handlers.pihin(sredm.gdoij, value, null);
				sources.zsorp(_ => _.afutu -= value);
			}
		}

		public event EventHandler<wrhvi<xtecu>> vblhf
		{
			add
			{
				handlers.mswsy(sredm.lbbht, value, null);
				sources.zsorp(_ => _.qftsj += value);
			}

			remove
			{
				handlers.pihin(sredm.lbbht, value, null);
				sources.zsorp(_ => _.qftsj -= value);
			}
		}

		public event EventHandler<mcgws<Tuple<xtecu, string>>> luhap
		{
			add
			{
				handlers.mswsy(sredm.pybrj, value, null);
				sources.zsorp(_ => _.yvbtv += value);
			}

			remove
			{
				handlers.pihin(sredm.pybrj, value, null);
				sources.zsorp(_ => _.yvbtv -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, string, object>>> aqrjl
		{
			add
			{
				handlers.mswsy(sredm.kuccq, value, null);
				sources.zsorp(_ => _.dumfp += value);
			}

			remove
			{
				handlers.pihin(sredm.kuccq, value, null);
				sources.zsorp(_ => _.dumfp -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, string, object>>> oggtm
		{
			add
			{
				handlers.mswsy(sredm.azgyu, value, null);
				sources.zsorp(_ => _.shsjo += value);
			}

			remove
			{
				handlers.pihin(sredm.azgyu, value, null);
				sources.zsorp(_ => _.shsjo -= value);
			}
		}

		public event EventHandler<mcgws<Tuple<xtecu, string, object>>> nhgwj
		{
			add
			{
				handlers.mswsy(sredm.vrcmk, value, null);
				sources.zsorp(_ => _.jaggs += value);
			}

			remove
			{
				handlers.pihin(sredm.vrcmk, value, null);
				sources.zsorp(_ => _.jaggs -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, string, object>>> ydpat
		{
			add
			{
				handlers.mswsy(sredm.hztzi, value, null);
				sources.zsorp(_ => _.ogbvo += value);
			}

			remove
			{
				handlers.pihin(sredm.hztzi, value, null);
				sources.zsorp(_ => _.ogbvo -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, string>>> wxclx
		{
			add
			{
				handlers.mswsy(sredm.qlphc, value, null);
				sources.zsorp(_ => _.rrhbq += value);
			}

			remove
			{
				handlers.pihin(sredm.qlphc, value, null);
				sources.zsorp(_ => _.rrhbq -= value);
			}
		}

		public event EventHandler<mcgws<Tuple<xtecu, mcied>>> bqvns
		{
			add
			{
				handlers.mswsy(sredm.azpxk, value, null);
				sources.zsorp(_ => _.hutsg += value);
			}

			remove
			{
				handlers.pihin(sredm.azpxk, value, null);
				sources.zsorp(_ => _.hutsg -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, mcied>>> bnmaf
		{
			add
			{
				handlers.mswsy(sredm.hdhoq, value, null);
				sources.zsorp(_ => _.oerjm += value);
			}

			remove
			{
				handlers.pihin(sredm.hdhoq, value, null);
				sources.zsorp(_ => _.oerjm -= value);
			}
		}

		public event EventHandler<wrhvi<xtecu>> ghtpc
		{
			add
			{
				handlers.mswsy(sredm.cydyk, value, null);
				sources.zsorp(_ => _.cnmdb += value);
			}

			remove
			{
				handlers.pihin(sredm.cydyk, value, null);
				sources.zsorp(_ => _.cnmdb -= value);
			}
		}

		public event EventHandler<mcgws<xtecu>> cukuf
		{
			add
			{
				handlers.mswsy(sredm.eatxw, value, null);
				sources.zsorp(_ => _.utevr += value);
			}

			remove
			{
				handlers.pihin(sredm.eatxw, value, null);
				sources.zsorp(_ => _.utevr -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, long>>> jlolv
		{
			add
			{
				handlers.mswsy(sredm.sdsve, value, null);
				sources.zsorp(_ => _.ohsch += value);
			}

			remove
			{
				handlers.pihin(sredm.sdsve, value, null);
				sources.zsorp(_ => _.ohsch -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, long>>> mzjxr
		{
			add
			{
				handlers.mswsy(sredm.rkfyr, value, null);
				sources.zsorp(_ => _.clvhm += value);
			}

			remove
			{
				handlers.pihin(sredm.rkfyr, value, null);
				sources.zsorp(_ => _.clvhm -= value);
			}
		}

		public event EventHandler<mcgws<xtecu>> clnbm
		{
			add
			{
				handlers.mswsy(sredm.crnwl, value, null);
				sources.zsorp(_ => _.fyrwv += value);
			}

			remove
			{
				handlers.pihin(sredm.crnwl, value, null);
				sources.zsorp(_ => _.fyrwv -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, jpzxs>>> adbjk
		{
			add
			{
				handlers.mswsy(sredm.gduak, value, null);
				sources.zsorp(_ => _.hkvup += value);
			}

			remove
			{
				handlers.pihin(sredm.gduak, value, null);
				sources.zsorp(_ => _.hkvup -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, jpzxs>>> prmts
		{
			add
			{
				handlers.mswsy(sredm.odnlj, value, null);
				sources.zsorp(_ => _.vqunv += value);
			}

			remove
			{
				handlers.pihin(sredm.odnlj, value, null);
				sources.zsorp(_ => _.vqunv -= value);
			}
		}

		public event EventHandler<mcgws<xtecu>> lpgxq
		{
			add
			{
				handlers.mswsy(sredm.vhrzg, value, null);
				sources.zsorp(_ => _.bonbw += value);
			}

			remove
			{
				handlers.pihin(sredm.vhrzg, value, null);
				sources.zsorp(_ => _.bonbw -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, mcied>>> zafcd
		{
			add
			{
				handlers.mswsy(sredm.iarct, value, null);
				sources.zsorp(_ => _.hoith += value);
			}

			remove
			{
				handlers.pihin(sredm.iarct, value, null);
				sources.zsorp(_ => _.hoith -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, mcied>>> ubyue
		{
			add
			{
				handlers.mswsy(sredm.lnpif, value, null);
				sources.zsorp(_ => _.cdafk += value);
			}

			remove
			{
				handlers.pihin(sredm.lnpif, value, null);
				sources.zsorp(_ => _.cdafk -= value);
			}
		}

		public event EventHandler<mcgws<xtecu>> ghzmc
		{
			add
			{
				handlers.mswsy(sredm.qzafd, value, null);
				sources.zsorp(_ => _.afnng += value);
			}

			remove
			{
				handlers.pihin(sredm.qzafd, value, null);
				sources.zsorp(_ => _.afnng -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>> peert
		{
			add
			{
				handlers.mswsy(sredm.dpdbx, value, null);
				sources.zsorp(_ => _.jfcoz += value);
			}

			remove
			{
				handlers.pihin(sredm.dpdbx, value, null);
				sources.zsorp(_ => _.jfcoz -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>> mcmpn
		{
			add
			{
				handlers.mswsy(sredm.spnqk, value, null);
				sources.zsorp(_ => _.roskv += value);
			}

			remove
			{
				handlers.pihin(sredm.spnqk, value, null);
				sources.zsorp(_ => _.roskv -= value);
			}
		}

		public event EventHandler<mcgws<Tuple<xtecu, itrlf>>> zubok
		{
			add
			{
				handlers.mswsy(sredm.ggyoj, value, null);
				sources.zsorp(_ => _.nfkgw += value);
			}

			remove
			{
				handlers.pihin(sredm.ggyoj, value, null);
				sources.zsorp(_ => _.nfkgw -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>> ntnrc
		{
			add
			{
				handlers.mswsy(sredm.lieco, value, null);
				sources.zsorp(_ => _.swjfk += value);
			}

			remove
			{
				handlers.pihin(sredm.lieco, value, null);
				sources.zsorp(_ => _.swjfk -= value);
			}
		}

		public event EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>> mwnau
		{
			add
			{
				handlers.mswsy(sredm.aghpu, value, null);
				sources.zsorp(_ => _.xtgbl += value);
			}

			remove
			{
				handlers.pihin(sredm.aghpu, value, null);
				sources.zsorp(_ => _.xtgbl -= value);
			}
		}

		/// <summary>
		/// Typed version of eskhy, with the same per-key grouping and the same immediate
		/// evaluation.
		/// </summary>
		public IEnumerable<TNode> vkcfw<TNode>(IEnumerable<figwy> paths) where TNode : class, xtecu
		{
			return paths.GroupBy(_ => _.mlgwf).SelectMany(ResolveGroupAs<TNode>).ToArray();
		}

		public TNode nkwnd<TNode>(figwy path) where TNode : class, xtecu
		{
			return ((rsesy)mwogi.exjvl(path)).nkwnd<TNode>(path);
		}

		/// <summary>
		/// Called on root in BuildTree; this class itself does nothing here.
		/// </summary>
		public void rryza()
		{
			// empty
		}

		public void xdwrk(bxsoz registry)
		{
			((hchbx)root).xdwrk(registry);
		}

		/// <summary>
		/// The root handles the registry first; then the current registry merges it through jtnbn,
		/// and the result goes through ApplyRegistry so sources and entries are updated too.
		/// </summary>
		public void tkekh(bxsoz registry)
		{
			((hchbx)root).tkekh(registry);
			var updated = mwogi.jtnbn(registry);
			ApplyRegistry(updated);
		}

		public bxsoz ifnkq()
		{
			return mwogi;
		}

		/// <summary>
		/// The same update function is handed to the root and to the current registry; the registry
		/// that knssr returns becomes current through ApplyRegistry.
		/// </summary>
		public void lhmdu(Func<bxsoz, bxsoz> update)
		{
			((hchbx)root).lhmdu(update);
			var updated = mwogi.knssr(update);
			ApplyRegistry(updated);
		}

		public ufqml hdjfo()
		{
			return ((hchbx)root).hdjfo();
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Starts with no registry, an empty source list and an empty handler store.
		/// </summary>
		void Initialize()
		{
			registryHolder = new nddki<bxsoz>(null);
			idProvider = new jdvns();
			sourcesHolder = new nddki<IEnumerable<ntajn>>(Enumerable.Empty<ntajn>());
			handlers = new cevfz();
			disposed = false;
		}

		/// <summary>
		/// The order matters: sources are compared and rewired first, then each entry gets the new
		/// registry, and only then is the registry stored, so mwogi still returns the old one until
		/// propagation ends.
		/// </summary>
		void ApplyRegistry(bxsoz registry)
		{
			bxsoz current = registry;
			UpdateSources(current);
			PropagateRegistry(registry);
			registryHolder.hcuwu(registry);
		}

		/// <summary>
		/// Only entries that implement hchbx receive the registry through tkekh.
		/// </summary>
		void PropagateRegistry(bxsoz registry)
		{
			registry.vywrm().OfType<hchbx>().zsorp(_ => _.tkekh(registry));
		}


		/// <summary>
		/// Compares the old and new source sets with the njnhb comparer. For example, old {A, B}
		/// and new {B, C} attach the stored handlers to C, detach them from A and leave B
		/// untouched.
		/// </summary>
		void UpdateSources(bxsoz registry)
		{
			var altCollection = sources;
			var colCollection = registry.vywrm().OfType<ntajn>().ToArray();
			// Except is deferred, but both differences are enumerated inside Attach and
			// DetachHandlers before the holder is replaced, so they compare against the old set.
			var added = colCollection.Except(altCollection, new njnhb<ntajn>());
			var removed = altCollection.Except(colCollection, new njnhb<ntajn>());
			AttachHandlers(added);
			DetachHandlers(removed);			
			// The array stored here becomes the set that the event accessors use from now on.
			sourcesHolder.hcuwu(colCollection);
		}

		/// <summary>
		/// Gives new sources every handler subscribed so far by passing a snapshot of the store to
		/// gcpax.geiam.
		/// </summary>
		void AttachHandlers(IEnumerable<ntajn> newSources)
		{
			var items = newSources as ntajn[] ?? newSources.ToArray();
			// No snapshot is taken when nothing was added.
			if (!items.Any())
				return;

			var snapshot = handlers.wgyro();
			items.zsorp(_ => gcpax.geiam(_, snapshot));
		}

		/// <summary>
		/// Mirror of AttachHandlers: removes the stored handlers from sources that left the
		/// registry, through gcpax.nozmw.
		/// </summary>
		void DetachHandlers(IEnumerable<ntajn> oldSources)
		{
			var items = oldSources as ntajn[] ?? oldSources.ToArray();
			if (!items.Any())
				return;

			var snapshot = handlers.wgyro();
			items.zsorp(_ => gcpax.nozmw(_, snapshot));
		}

		/// <summary>
		/// The root may be replaced three times: a fresh cvvfz, then an optional filter wrapper,
		/// then an ondaj around gcpax.wslpx of whichever root exists at that point.
		/// </summary>
		void BuildTree()
		{
			// Only hzckh from the settings reaches the tree constructor, as wymou.
			enddm treeSettings = new enddm() {wymou = fepnt.hzckh};

			//
			// We initiate the result FS tree
			root = new cvvfz(bilqk, treeSettings);
			//
			// We ensure all the incoming information is handled accordingly
			((hchbx)root).rryza();

			// Runs before mounting, so when filtering is on, the mount targets come from the
			// filtered root.
			ApplyFilter();
			//
			// We set logically relevant aspects like virtual drives associated
			MountFileSystems(((rsesy)root).tbkfn(), mwogi.vywrm());

			// The final root, used by every later forwarded call and by the filter callbacks,
			// which read root when they are invoked.
			root = new ondaj(gcpax.wslpx(root));
		}

		/// <summary>
		/// Does nothing unless the jakpt setting is on.
		/// </summary>
		void ApplyFilter()
		{
			if (!fepnt.jakpt)
				return;

			// kxfna and wnvgn always return false; the other three delegates are the path and
			// content checks defined below.
			jvpza.mcoyr filter = new jvpza.mcoyr()
			{
				xgoxc = IsPathAllowed,
				thoqn = IsPathVisible,
				kxfna = () => false,
				wnvgn = () => false,
				nmsct = CanWriteContent
			};
			// The filtered tree replaces root, so later steps see only what passes the checks.
			root = gcpax.gyszo(root, filter);

		}

		/// <summary>
		/// Resolves the path to a node through the registry and asks jrrff.xceuz about that node.
		/// </summary>
		bool IsSpecial(figwy path)
		{
			return jrrff.xceuz(xtlog(path));
		}

		/// <summary>
		/// Creates one child of mountRoot per file system, named by its bilqk, through the xiirb
		/// interface of mountRoot's mltkx.
		/// </summary>
		void MountFileSystems(jwudm mountRoot, IEnumerable<ecrjh> fileSystems)
		{
			var owner = ((xtecu)mountRoot).mltkx;
			// The accumulator is returned unchanged, so Aggregate works as a loop and every entry
			// is created under mountRoot itself rather than nested.
			fileSystems.Aggregate
				(
				mountRoot,
				(p, l) =>
				{
					var name = l.bilqk;
					var options = new egrue();
					// The option key is nameof(l), which is the literal string "l", and the value
					// is the entry's root directory.
					options.irqli(nameof(l), ((rsesy)l).tbkfn());
					((xtecu)((xiirb)owner).uited(name, p, options)).wemla();
					return p;
				}
				);
		}

		/// <summary>
		/// Builds one entry per drive from DriveInfo, with the first character of the drive name as
		/// its name, under a node named DrivesRootName.
		/// </summary>
		static void RefreshDrives()
		{
			// A drive named "C:\" yields the pair "C" and "C:\".
			var drives = DriveInfo.GetDrives().Select(_ => ypoaf.rbszw(_.Name.First().ToString(), _.Name)).ToArray();
			var tree = gcpax.wslpx
				(
				new cvvfz(DrivesRootName, drives.Select(_ => _.tbkfn()).Cast<xtecu>().ToArray())
				);
			// The predicate given with the new tree is true only when its first argument is null.
			drivesHolder.zqnkg((ecrjh)tree, (_, __) => _ == null);
		}

		/// <summary>
		/// Resolves one key's paths through the entry that mwogi.thavl returns for that key.
		/// </summary>
		IEnumerable<xtecu> ResolveGroup(IGrouping<string, figwy> group)
		{
			return ((rsesy)mwogi.thavl(group.Key)).eskhy(group);
		}
		IEnumerable<TNode> ResolveGroupAs<TNode>(IGrouping<string, figwy> group) where TNode : class, xtecu
		{
			return ((rsesy)mwogi.thavl(group.Key)).vkcfw<TNode>(group);
		}


		/// <summary>
		/// Passing requires all four checks: the node is not hidden (kccut), jrrff.xceuz rejects
		/// it, the path passes tlxcz against the root directory's tsopm, and hdjfo().qefpf rejects
		/// the path.
		/// </summary>
		bool IsPathAllowed(figwy path, xtecu node)
		{
			bool isHidden = node.kccut;

			// tbkfn and hdjfo read root when the filter calls this, so they see the final root
			// built in BuildTree.
			return !(isHidden || jrrff.xceuz(node) || !path.tlxcz(((xtecu)tbkfn()).tsopm) || hdjfo().qefpf(path));
		}

		bool IsPathVisible(figwy path)
		{
			return !IsSpecial(path);
		}

		/// <summary>
		/// Looks the node up again by path and refuses writes to nodes marked kccut; the content
		/// argument is not examined.
		/// </summary>
		bool CanWriteContent(figwy path, crhyx content)
		{
			return !xtlog(path).kccut;
		}
		#endregion
	}
}
