/*
 * Presents one cmpgd resolver and a root file system as a single object: each node or path
 * operation is forwarded to the object the current resolver returns for that node (fdkhe) or path
 * (adotk). The protocol-name constructor builds the root file system and may wrap it in a filter.
 * It adds a link node under its root for each file system the resolver lists, then swaps in a
 * resolver that the original extends with this instance's name and root. Every event subscription
 * is recorded in eventStore and attached to the file systems held in fileSystemsHolder.
 * ApplyResolver keeps that list in step with each new resolver, attaching the stored handlers to
 * added file systems and detaching them from removed ones. Dispose hands the resolver's file
 * systems to Dispose, disposes the event store, and unregisters the name from phsnf when the uybmx
 * option is set.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace swhhl
{
	/// <summary>
	/// Each forwarding member casts its target to whichever of these interfaces declares that
	/// member, so the target must implement it or the cast throws InvalidCastException.
	/// </summary>
	internal sealed class oxcvg : lynia, jqsat, fbpdf, ybjns, IDisposable, srpsr, qcjop
	{
		/// <summary>
		/// Built once when the type is initialized and exposed through spcam. It comes from the
		/// private constructor, so it has a yjwvs resolver but no root file system and no options.
		/// </summary>
		private static readonly oxcvg defaultInstance = new oxcvg();

		/// <summary>
		/// ToString returns this constant for every instance, not the per-instance name held in
		/// fileSystemName.
		/// </summary>
		private const string TypeName = "VfsFileSystem";

		/// <summary>
		/// Set once in a constructor. It is the value of celuh, the name given to rmlgk, the first
		/// argument to enaex, and the key used with phsnf.
		/// </summary>
		private readonly string fileSystemName;

		/// <summary>
		/// Lets Dispose return at once on later calls. It is only set after all release steps have
		/// finished.
		/// </summary>
		private bool isDisposed;

		/// <summary>
		/// Keeps every handler added through the events below, keyed by a klbup value, so
		/// AttachHandlers and DetachHandlers can replay them onto file systems that join or leave
		/// later.
		/// </summary>
		private pitmv eventStore;

		/// <summary>
		/// Replaced in stages during CreateRootFileSystem: rmlgk, then the filter wrapper when
		/// enabled, then the aicjh wrapper. The last value is the one the root-forwarding members
		/// use.
		/// </summary>
		private lynia rootFileSystem;

		private rrlru nameGenerator;

		/// <summary>
		/// Holds the resolver that ljpoc returns. After construction only ApplyResolver writes it.
		/// </summary>
		private eegfs<cmpgd> resolverHolder;

		/// <summary>
		/// The file systems that currently carry the stored handlers. UpdateFileSystems compares it
		/// with the new resolver's list on each change.
		/// </summary>
		private eegfs<IEnumerable<lynia>> fileSystemsHolder;

		/// <summary>
		/// Stays null when the single-argument constructor is used, since only the protocol-name
		/// constructor assigns hsefb.
		/// </summary>
		private jxsyu options;

		/// <summary>
		/// Gets its name from nameGenerator and stores the resolver unchanged. It builds no root
		/// file system and sets no options, so rootFileSystem and hsefb remain null on this path.
		/// </summary>
		public oxcvg(cmpgd resolver)
		{
			if (resolver == null)
			{
				throw new ArgumentNullException("resolver");
			}
			// Must come first, because the holders and nameGenerator used by the next two lines
			// are created here.
			Initialize();
			fileSystemName = nameGenerator.Format<oxcvg>(this);
			resolverHolder.iwlww(resolver);
		}

		public oxcvg(string protocolName, cmpgd resolver, jxsyu options = null)
		{
			// A null options argument falls back to a new jxsyu, so hsefb is never null after this
			// constructor.
			hsefb = options ?? new jxsyu();
			if (resolver == null)
			{
				throw new ArgumentNullException("resolver");
			}
			// Both null and "" are rejected. The single-argument ArgumentException treats
			// "protocolName" as its message, not as the parameter name.
			if (string.IsNullOrEmpty(protocolName))
			{
				throw new ArgumentException("protocolName");
			}
			Initialize();
			fileSystemName = protocolName;
			resolverHolder.iwlww(resolver);
			// Runs after the name, options and resolver are set, because CreateRootFileSystem
			// reads celuh, hsefb.cdpyq and ljpoc.acoyg().
			CreateRootFileSystem();
			// Registers this instance under its name. Dispose removes the entry only when the same
			// flag is set.
			if (hsefb.uybmx)
			{
				phsnf.exsiw(fileSystemName, this);
			}
			// enaex receives the finished root, so the resolver it returns is built after
			// filtering and wrapping. At this point FileSystems still holds the value Initialize
			// gave it, so the first ApplyResolver diffs against that.
			cmpgd updatedResolver = resolver.enaex(celuh, rootFileSystem);
			ApplyResolver(updatedResolver);
		}

		/// <summary>
		/// Backs defaultInstance and chains to the single-argument constructor with a new yjwvs
		/// resolver.
		/// </summary>
		private oxcvg() : this(new yjwvs())
		{
		}

		public jxsyu hsefb
		{
			get
			{
				return options;
			}
			private set
			{
				options = value;
			}
		}

		public static jqsat spcam
		{
			get
			{
				return defaultInstance;
			}
		}

		/// <summary>
		/// Read fresh by every forwarding call, so a resolver stored by ApplyResolver affects the
		/// very next operation.
		/// </summary>
		public cmpgd ljpoc
		{
			get
			{
				return resolverHolder.izybb;
			}
		}

		private IEnumerable<lynia> FileSystems
		{
			get
			{
				return fileSystemsHolder.izybb;
			}
		}

		public string celuh
		{
			get
			{
				return fileSystemName;
			}
		}

		/// <summary>
		/// Both fjwsu and leyvr go straight to the root file system through jqsat, never through
		/// the resolver.
		/// </summary>
		public wbovo fjwsu
		{
			get
			{
				return ((jqsat)rootFileSystem).fjwsu;
			}
		}

		public object leyvr
		{
			get
			{
				return ((jqsat)rootFileSystem).leyvr;
			}
			set
			{
				((jqsat)rootFileSystem).leyvr = value;
			}
		}

		public T ztrxx<T>(object obj, string name)
		{
			// The as cast yields null both for a null obj and for a non-ntvjs object. Both cases
			// raise ArgumentException with "obj" as the message.
			ntvjs node = obj as ntvjs;
			if (node == null)
			{
				throw new ArgumentException("obj");
			}
			// The node picks the target through fdkhe, and that target must implement fbpdf.
			return ((fbpdf)ljpoc.fdkhe(node)).ztrxx<T>(obj, name);
		}

		/// <summary>
		/// Applies the same ntvjs check as ztrxx before writing through the resolved file system.
		/// </summary>
		public void ececd<T>(object obj, string name, T value)
		{
			ntvjs node = obj as ntvjs;
			if (node == null)
			{
				throw new ArgumentException("obj");
			}
			((fbpdf)ljpoc.fdkhe(node)).ececd<T>(obj, name, value);
		}

		/// <summary>
		/// ybxdp, ugvnb and nsfjt route by the parent node, so a child is created by whichever file
		/// system the resolver returns for that parent.
		/// </summary>
		public shzee ybxdp(string name, nvojl parent, avecn properties)
		{
			return ((ybjns)ljpoc.fdkhe(parent)).ybxdp(name, parent, properties);
		}

		public peupm ugvnb(string name, nvojl parent, avecn properties)
		{
			return ((ybjns)ljpoc.fdkhe(parent)).ugvnb(name, parent, properties);
		}

		public nvojl nsfjt(string name, nvojl parent, avecn properties)
		{
			return ((ybjns)ljpoc.fdkhe(parent)).nsfjt(name, parent, properties);
		}

		/// <summary>
		/// A second call returns at once. If a file system's Dispose throws, isDisposed stays false
		/// and the event store is left undisposed.
		/// </summary>
		public void Dispose()
		{
			if (isDisposed)
			{
				return;
			}
			// The list comes from the current resolver, not from FileSystems, and each entry is
			// cast to IDisposable.
			uhyjs.zubyg<jqsat>(ljpoc.acoyg(), fileSystem => ((IDisposable)fileSystem).Dispose());
			eventStore.Dispose();
			if (hsefb.uybmx)
			{
				phsnf.utooo(fileSystemName);
			}
			// Set only after every earlier step has completed.
			isDisposed = true;
		}

		/// <summary>
		/// Returns the root node of rootFileSystem, which after construction is the aicjh wrapper.
		/// </summary>
		public nvojl burqk()
		{
			return ((srpsr)rootFileSystem).burqk();
		}

		/// <summary>
		/// zjydh buckets the paths by ksebv. Each bucket goes whole to GetNodesFromGroup, which
		/// sends it to one file system. iqbgr joins the per-bucket results, and rldjs copies them
		/// out.
		/// </summary>
		public IEnumerable<ntvjs> ndtlx(IEnumerable<ghgjg> paths)
		{
			return yzjwh.rldjs<ntvjs>(yzjwh.iqbgr<fzmbh<string, ghgjg>, ntvjs>(yzjwh.zjydh<ghgjg, string>(paths, path => path.ksebv), GetNodesFromGroup));
		}

		/// <summary>
		/// Single-path lookups resolve through adotk, while node-based members resolve through
		/// fdkhe.
		/// </summary>
		public ntvjs aznbu(ghgjg path)
		{
			return ((srpsr)ljpoc.adotk(path)).aznbu(path);
		}

		public bool tivyt(ghgjg path)
		{
			return ((srpsr)ljpoc.adotk(path)).tivyt(path);
		}

		public bool nsbyn(ntvjs node)
		{
			return ((srpsr)ljpoc.fdkhe(node)).nsbyn(node);
		}

		/// <summary>
		/// Routed by the source node, so the file system that owns the source handles the target.
		/// xiqdb and daifm also route by source.
		/// </summary>
		public ntvjs gaboc(ntvjs source, ntvjs target)
		{
			return ljpoc.fdkhe(source).gaboc(source, target);
		}

		/// <summary>
		/// Routed by the source path. oqcfw and ocwud likewise route by their first path argument.
		/// </summary>
		public ntvjs adiix(ghgjg source, ntvjs target)
		{
			return ljpoc.adotk(source).adiix(source, target);
		}

		public ntvjs xfzdk(ntvjs node, string name)
		{
			return ljpoc.fdkhe(node).xfzdk(node, name);
		}

		public ntvjs oqcfw(ghgjg path, string name)
		{
			return ljpoc.adotk(path).oqcfw(path, name);
		}

		public ntvjs xiqdb(ntvjs source, ntvjs target)
		{
			return ljpoc.fdkhe(source).xiqdb(source, target);
		}

		public ntvjs daifm(ntvjs source, ghgjg target)
		{
			return ljpoc.fdkhe(source).daifm(source, target);
		}

		public ntvjs ocwud(ghgjg source, ntvjs target)
		{
			return ljpoc.adotk(source).ocwud(source, target);
		}

		/// <summary>
		/// Unlike the members above, this one routes by the target node, so the target's file
		/// system receives the source. izwrd also routes by target.
		/// </summary>
		public ntvjs apwkh(ntvjs source, ntvjs target)
		{
			return ljpoc.fdkhe(target).apwkh(source, target);
		}

		/// <summary>
		/// Routed by the target path, not the source. mbznn does the same.
		/// </summary>
		public ntvjs mtdum(ghgjg source, ghgjg target)
		{
			return ljpoc.adotk(target).mtdum(source, target);
		}

		public ntvjs izwrd(ghgjg source, ntvjs target)
		{
			return ljpoc.fdkhe(target).izwrd(source, target);
		}

		public ntvjs mbznn(ntvjs source, ghgjg target)
		{
			return ljpoc.adotk(target).mbznn(source, target);
		}

		public ntvjs wztyt(ntvjs node)
		{
			return ljpoc.fdkhe(node).wztyt(node);
		}

		public ntvjs iqfjj(ghgjg path)
		{
			return ljpoc.adotk(path).iqfjj(path);
		}

		/// <summary>
		/// yoshn and kdtjr pass the NodeContentParameters through unchanged to the resolved file
		/// system.
		/// </summary>
		public NodeContent yoshn(ghgjg path, NodeContentParameters parameters)
		{
			return ljpoc.adotk(path).yoshn(path, parameters);
		}

		public NodeContent kdtjr(ntvjs node, NodeContentParameters parameters)
		{
			return ljpoc.fdkhe(node).kdtjr(node, parameters);
		}

		public ntvjs bzfci(ghgjg path, NodeContent content)
		{
			return ljpoc.adotk(path).bzfci(path, content);
		}

		public ntvjs gzpri(ntvjs node, NodeContent content)
		{
			return ljpoc.fdkhe(node).gzpri(node, content);
		}

		public ntvjs nhlzg(ntvjs node, NodeAttributes attributes)
		{
			return ljpoc.fdkhe(node).nhlzg(node, attributes);
		}

		public ntvjs zodxx(ghgjg path, NodeAttributes attributes)
		{
			return ljpoc.adotk(path).zodxx(path, attributes);
		}

		public long tzmen(ntvjs node)
		{
			return ljpoc.fdkhe(node).tzmen(node);
		}

		public long hqwfz(ghgjg path)
		{
			return ljpoc.adotk(path).hqwfz(path);
		}

		public NodeAttributes pgzxq(ntvjs node)
		{
			return ljpoc.fdkhe(node).pgzxq(node);
		}

		public NodeAttributes tgvkn(ghgjg path)
		{
			return ljpoc.adotk(path).tgvkn(path);
		}

		public NodeTimeInfo tncia(ntvjs node)
		{
			return ljpoc.fdkhe(node).tncia(node);
		}

		public NodeTimeInfo xggvu(ghgjg path)
		{
			return ljpoc.adotk(path).xggvu(path);
		}

		public ntvjs etmnd(ntvjs node, NodeTimeInfo timeInfo)
		{
			return ljpoc.fdkhe(node).etmnd(node, timeInfo);
		}

		public ntvjs epyzm(ghgjg path, NodeTimeInfo timeInfo)
		{
			return ljpoc.adotk(path).epyzm(path, timeInfo);
		}

		/// <summary>
		/// The nodeType default is passed through unchanged. The resolved file system decides how
		/// to treat it.
		/// </summary>
		public IEnumerable<TNode> rhcck<TNode>(ntvjs node, NodeType nodeType = (NodeType)(-1)) where TNode : class, ntvjs
		{
			return ljpoc.fdkhe(node).rhcck<TNode>(node, nodeType);
		}

		public IEnumerable<TNode> qqwau<TNode>(ghgjg path, NodeType nodeType = (NodeType)(-1)) where TNode : class, ntvjs
		{
			return ljpoc.adotk(path).qqwau<TNode>(path, nodeType);
		}

		/// <summary>
		/// Maps a node back to its path through the file system that fdkhe returns for that node.
		/// </summary>
		public ghgjg saaob(ntvjs node)
		{
			return ljpoc.fdkhe(node).saaob(node);
		}

		/// <summary>
		/// Returns the fixed TypeName, so instances with different names print the same.
		/// </summary>
		public override string ToString()
		{
			return TypeName;
		}

		/// <summary>
		/// Every event below follows this pattern: the handler is stored in eventStore under its
		/// own klbup key, then subscribed to the matching event of each file system now in
		/// FileSystems. The stored copy is what AttachHandlers and DetachHandlers replay when the
		/// resolver's list changes.
		/// </summary>
		public event EventHandler<zfupr<object>> wegpt
		{
			add
			{
				// Stored before subscribing, so a file system added by a later ApplyResolver also
				// receives this handler.
				eventStore.cfskk(klbup.fhpkv, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kfydx += value);
			}
			remove
			{
				// Removal mirrors add. It is taken out of eventStore and unsubscribed only from
				// the file systems currently held, so a file system dropped earlier was already
				// detached by DetachHandlers.
				eventStore.yzahz(klbup.fhpkv, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kfydx -= value);
			}
		}

		public event EventHandler<nnlvb<nvojl>> xegno
		{
			add
			{
				eventStore.cfskk(klbup.pxnop, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.jitye += value);
			}
			remove
			{
				eventStore.yzahz(klbup.pxnop, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.jitye -= value);
			}
		}

		public event EventHandler<nnlvb<nvojl>> czmmj
		{
			add
			{
				eventStore.cfskk(klbup.ppsfd, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kwsdi += value);
			}
			remove
			{
				eventStore.yzahz(klbup.ppsfd, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kwsdi -= value);
			}
		}

		public event EventHandler<zfupr<IEnumerable<ghgjg>>> yrfar
		{
			add
			{
				eventStore.cfskk(klbup.zkxht, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bgycu += value);
			}
			remove
			{
				eventStore.yzahz(klbup.zkxht, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bgycu -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>> ausjs
		{
			add
			{
				eventStore.cfskk(klbup.fcecd, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.syjvh += value);
			}
			remove
			{
				eventStore.yzahz(klbup.fcecd, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.syjvh -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>> edqeb
		{
			add
			{
				eventStore.cfskk(klbup.okdie, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.uuccs += value);
			}
			remove
			{
				eventStore.yzahz(klbup.okdie, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.uuccs -= value);
			}
		}

		public event EventHandler<zfupr<ghgjg>> xafij
		{
			add
			{
				eventStore.cfskk(klbup.asueq, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.pohoy += value);
			}
			remove
			{
				eventStore.yzahz(klbup.asueq, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.pohoy -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ghgjg, ntvjs>>> qvoxz
		{
			add
			{
				eventStore.cfskk(klbup.cmtzx, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bydyb += value);
			}
			remove
			{
				eventStore.yzahz(klbup.cmtzx, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bydyb -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ghgjg, ntvjs>>> anzle
		{
			add
			{
				eventStore.cfskk(klbup.fuavi, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.jango += value);
			}
			remove
			{
				eventStore.yzahz(klbup.fuavi, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.jango -= value);
			}
		}

		public event EventHandler<zfupr<ntvjs>> ekahk
		{
			add
			{
				eventStore.cfskk(klbup.vehti, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.jpjxz += value);
			}
			remove
			{
				eventStore.yzahz(klbup.vehti, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.jpjxz -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, bool>>> hywie
		{
			add
			{
				eventStore.cfskk(klbup.wvcej, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.rqgyb += value);
			}
			remove
			{
				eventStore.yzahz(klbup.wvcej, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.rqgyb -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, bool>>> bkbai
		{
			add
			{
				eventStore.cfskk(klbup.sykob, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.qsduv += value);
			}
			remove
			{
				eventStore.yzahz(klbup.sykob, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.qsduv -= value);
			}
		}

		public event EventHandler<zfupr<ntvjs>> hkskm
		{
			add
			{
				eventStore.cfskk(klbup.okqox, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.jvtpd += value);
			}
			remove
			{
				eventStore.yzahz(klbup.okqox, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.jvtpd -= value);
			}
		}

		public event EventHandler<nnlvb<ntvjs>> dbtlh
		{
			add
			{
				eventStore.cfskk(klbup.sewrq, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.tkehm += value);
			}
			remove
			{
				eventStore.yzahz(klbup.sewrq, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.tkehm -= value);
			}
		}

		public event EventHandler<nnlvb<ntvjs>> sqdkf
		{
			add
			{
				eventStore.cfskk(klbup.auoxa, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bbyxz += value);
			}
			remove
			{
				eventStore.yzahz(klbup.auoxa, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bbyxz -= value);
			}
		}

		public event EventHandler<zfupr<nmnsq<string, ntvjs>>> uomas
		{
			add
			{
				eventStore.cfskk(klbup.lxfne, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.iasmt += value);
			}
			remove
			{
				eventStore.yzahz(klbup.lxfne, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.iasmt -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<string, ntvjs>>> byrwh
		{
			add
			{
				eventStore.cfskk(klbup.cuara, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.phctf += value);
			}
			remove
			{
				eventStore.yzahz(klbup.cuara, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.phctf -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> xsgmw
		{
			add
			{
				eventStore.cfskk(klbup.tpfte, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.zibkk += value);
			}
			remove
			{
				eventStore.yzahz(klbup.tpfte, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.zibkk -= value);
			}
		}

		public event EventHandler<zfupr<ntvjs>> lawsx
		{
			add
			{
				eventStore.cfskk(klbup.ipnpy, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.ipfvq += value);
			}
			remove
			{
				eventStore.yzahz(klbup.ipnpy, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.ipfvq -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, ghgjg>>> wdmub
		{
			add
			{
				eventStore.cfskk(klbup.qqzhs, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.ynzxt += value);
			}
			remove
			{
				eventStore.yzahz(klbup.qqzhs, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.ynzxt -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, ghgjg>>> cpsol
		{
			add
			{
				eventStore.cfskk(klbup.jgryi, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.retxp += value);
			}
			remove
			{
				eventStore.yzahz(klbup.jgryi, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.retxp -= value);
			}
		}

		public event EventHandler<zfupr<nmnsq<ntvjs, ntvjs>>> anofv
		{
			add
			{
				eventStore.cfskk(klbup.fgtlv, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.sdwpq += value);
			}
			remove
			{
				eventStore.yzahz(klbup.fgtlv, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.sdwpq -= value);
			}
		}

		public event EventHandler<nnlvb<sghhr<ghgjg, ntvjs, ntvjs>>> cvlva
		{
			add
			{
				eventStore.cfskk(klbup.ufcrc, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.eucfq += value);
			}
			remove
			{
				eventStore.yzahz(klbup.ufcrc, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.eucfq -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> rgezh
		{
			add
			{
				eventStore.cfskk(klbup.meorw, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.sbznz += value);
			}
			remove
			{
				eventStore.yzahz(klbup.meorw, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.sbznz -= value);
			}
		}

		public event EventHandler<zfupr<nmnsq<ntvjs, ntvjs>>> yantn
		{
			add
			{
				eventStore.cfskk(klbup.wxqbx, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.dzfio += value);
			}
			remove
			{
				eventStore.yzahz(klbup.wxqbx, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.dzfio -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> gepdy
		{
			add
			{
				eventStore.cfskk(klbup.dxswc, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.ngpvp += value);
			}
			remove
			{
				eventStore.yzahz(klbup.dxswc, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.ngpvp -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> irpra
		{
			add
			{
				eventStore.cfskk(klbup.tugdm, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.dcbrg += value);
			}
			remove
			{
				eventStore.yzahz(klbup.tugdm, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.dcbrg -= value);
			}
		}

		public event EventHandler<zfupr<ntvjs>> btiml
		{
			add
			{
				eventStore.cfskk(klbup.mghzn, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.siqbb += value);
			}
			remove
			{
				eventStore.yzahz(klbup.mghzn, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.siqbb -= value);
			}
		}

		public event EventHandler<nnlvb<ntvjs>> pbtjx
		{
			add
			{
				eventStore.cfskk(klbup.fmffi, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.dvygq += value);
			}
			remove
			{
				eventStore.yzahz(klbup.fmffi, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.dvygq -= value);
			}
		}

		public event EventHandler<nnlvb<ntvjs>> smokm
		{
			add
			{
				eventStore.cfskk(klbup.sjntw, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.xdokb += value);
			}
			remove
			{
				eventStore.yzahz(klbup.sjntw, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.xdokb -= value);
			}
		}

		public event EventHandler<zfupr<nmnsq<ntvjs, NodeContent>>> zppxd
		{
			add
			{
				eventStore.cfskk(klbup.umhcf, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.xbuxj += value);
			}
			remove
			{
				eventStore.yzahz(klbup.umhcf, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.xbuxj -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, NodeContent>>> odkgr
		{
			add
			{
				eventStore.cfskk(klbup.gpgwp, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.engte += value);
			}
			remove
			{
				eventStore.yzahz(klbup.gpgwp, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.engte -= value);
			}
		}

		public event EventHandler<nnlvb<ntvjs>> tkwqt
		{
			add
			{
				eventStore.cfskk(klbup.twofg, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bfppk += value);
			}
			remove
			{
				eventStore.yzahz(klbup.twofg, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bfppk -= value);
			}
		}

		public event EventHandler<zfupr<nmnsq<ntvjs, NodeAttributes>>> toavi
		{
			add
			{
				eventStore.cfskk(klbup.kkusv, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.wnhrx += value);
			}
			remove
			{
				eventStore.yzahz(klbup.kkusv, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.wnhrx -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, NodeAttributes>>> zgwyj
		{
			add
			{
				eventStore.cfskk(klbup.aoslx, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kiaer += value);
			}
			remove
			{
				eventStore.yzahz(klbup.aoslx, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kiaer -= value);
			}
		}

		public event EventHandler<nnlvb<ntvjs>> esxnd
		{
			add
			{
				eventStore.cfskk(klbup.wztnn, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kkdsm += value);
			}
			remove
			{
				eventStore.yzahz(klbup.wztnn, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kkdsm -= value);
			}
		}

		public event EventHandler<zfupr<nmnsq<ntvjs, string>>> ljoga
		{
			add
			{
				eventStore.cfskk(klbup.vmmcp, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.evodi += value);
			}
			remove
			{
				eventStore.yzahz(klbup.vmmcp, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.evodi -= value);
			}
		}

		/// <summary>
		/// Arguments of type sghhr carry three values (node, name and value object), matching the
		/// ztrxx and ececd calls that take the same three.
		/// </summary>
		public event EventHandler<nnlvb<sghhr<ntvjs, string, object>>> forzx
		{
			add
			{
				eventStore.cfskk(klbup.agldy, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.zhqvo += value);
			}
			remove
			{
				eventStore.yzahz(klbup.agldy, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.zhqvo -= value);
			}
		}

		public event EventHandler<nnlvb<sghhr<ntvjs, string, object>>> cpjto
		{
			add
			{
				eventStore.cfskk(klbup.xlzmo, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.grcqw += value);
			}
			remove
			{
				eventStore.yzahz(klbup.xlzmo, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.grcqw -= value);
			}
		}

		public event EventHandler<zfupr<sghhr<ntvjs, string, object>>> vvayp
		{
			add
			{
				eventStore.cfskk(klbup.mnfjp, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.qnlyf += value);
			}
			remove
			{
				eventStore.yzahz(klbup.mnfjp, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.qnlyf -= value);
			}
		}

		public event EventHandler<nnlvb<sghhr<ntvjs, string, object>>> dhzak
		{
			add
			{
				eventStore.cfskk(klbup.vplxh, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.qbfry += value);
			}
			remove
			{
				eventStore.yzahz(klbup.vplxh, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.qbfry -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, string>>> ibxde
		{
			add
			{
				eventStore.cfskk(klbup.gaeii, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.wqzdx += value);
			}
			remove
			{
				eventStore.yzahz(klbup.gaeii, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.wqzdx -= value);
			}
		}

		public event EventHandler<zfupr<nmnsq<ntvjs, NodeTimeInfo>>> etmqy
		{
			add
			{
				eventStore.cfskk(klbup.uzgnk, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bndjl += value);
			}
			remove
			{
				eventStore.yzahz(klbup.uzgnk, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bndjl -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>> qjdwr
		{
			add
			{
				eventStore.cfskk(klbup.nhpwr, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.eqyyr += value);
			}
			remove
			{
				eventStore.yzahz(klbup.nhpwr, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.eqyyr -= value);
			}
		}

		public event EventHandler<nnlvb<ntvjs>> hlmbr
		{
			add
			{
				eventStore.cfskk(klbup.oyoyl, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kigbi += value);
			}
			remove
			{
				eventStore.yzahz(klbup.oyoyl, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kigbi -= value);
			}
		}

		public event EventHandler<zfupr<ntvjs>> wmope
		{
			add
			{
				eventStore.cfskk(klbup.xgyel, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.vifsx += value);
			}
			remove
			{
				eventStore.yzahz(klbup.xgyel, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.vifsx -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, long>>> kuipk
		{
			add
			{
				eventStore.cfskk(klbup.mohav, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kepor += value);
			}
			remove
			{
				eventStore.yzahz(klbup.mohav, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.kepor -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, long>>> nrcct
		{
			add
			{
				eventStore.cfskk(klbup.lzvhj, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.fdlxj += value);
			}
			remove
			{
				eventStore.yzahz(klbup.lzvhj, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.fdlxj -= value);
			}
		}

		public event EventHandler<zfupr<ntvjs>> wxkqz
		{
			add
			{
				eventStore.cfskk(klbup.ecvcv, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.vtmon += value);
			}
			remove
			{
				eventStore.yzahz(klbup.ecvcv, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.vtmon -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, NodeAttributes>>> defao
		{
			add
			{
				eventStore.cfskk(klbup.fpigp, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bkwhg += value);
			}
			remove
			{
				eventStore.yzahz(klbup.fpigp, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.bkwhg -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, NodeAttributes>>> skpvx
		{
			add
			{
				eventStore.cfskk(klbup.soayw, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.komtx += value);
			}
			remove
			{
				eventStore.yzahz(klbup.soayw, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.komtx -= value);
			}
		}

		public event EventHandler<zfupr<ntvjs>> xdunp
		{
			add
			{
				eventStore.cfskk(klbup.zuxtv, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.chmyc += value);
			}
			remove
			{
				eventStore.yzahz(klbup.zuxtv, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.chmyc -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>> wqvgn
		{
			add
			{
				eventStore.cfskk(klbup.hjeir, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.avsrt += value);
			}
			remove
			{
				eventStore.yzahz(klbup.hjeir, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.avsrt -= value);
			}
		}

		public event EventHandler<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>> kwbbe
		{
			add
			{
				eventStore.cfskk(klbup.xcrrc, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.ygtbl += value);
			}
			remove
			{
				eventStore.yzahz(klbup.xcrrc, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.ygtbl -= value);
			}
		}

		public event EventHandler<zfupr<ntvjs>> iifgh
		{
			add
			{
				eventStore.cfskk(klbup.pdzso, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.uhsme += value);
			}
			remove
			{
				eventStore.yzahz(klbup.pdzso, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.uhsme -= value);
			}
		}

		/// <summary>
		/// Like the other pairs, okmbr and tzoae map to two distinct events on each file system
		/// (amdxh and cxmto), each with its own klbup key.
		/// </summary>
		public event EventHandler<nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>> okmbr
		{
			add
			{
				eventStore.cfskk(klbup.myaue, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.amdxh += value);
			}
			remove
			{
				eventStore.yzahz(klbup.myaue, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.amdxh -= value);
			}
		}

		public event EventHandler<nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>> tzoae
		{
			add
			{
				eventStore.cfskk(klbup.eumzo, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.cxmto += value);
			}
			remove
			{
				eventStore.yzahz(klbup.eumzo, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.cxmto -= value);
			}
		}

		public event EventHandler<zfupr<nmnsq<ntvjs, NodeContentParameters>>> uatyg
		{
			add
			{
				eventStore.cfskk(klbup.ubier, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.nvkno += value);
			}
			remove
			{
				eventStore.yzahz(klbup.ubier, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.nvkno -= value);
			}
		}

		public event EventHandler<nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>> zwigm
		{
			add
			{
				eventStore.cfskk(klbup.fwkzb, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.clvsm += value);
			}
			remove
			{
				eventStore.yzahz(klbup.fwkzb, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.clvsm -= value);
			}
		}

		public event EventHandler<nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>> vrbzs
		{
			add
			{
				eventStore.cfskk(klbup.pyeek, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.wpkbf += value);
			}
			remove
			{
				eventStore.yzahz(klbup.pyeek, value, null);
				uhyjs.zubyg<lynia>(FileSystems, fileSystem => fileSystem.wpkbf -= value);
			}
		}

		/// <summary>
		/// Typed form of ndtlx. The paths are grouped the same way, and each group goes to lobyu on
		/// the resolved file system.
		/// </summary>
		public IEnumerable<TNode> lobyu<TNode>(IEnumerable<ghgjg> paths) where TNode : class, ntvjs
		{
			return yzjwh.rldjs<TNode>(yzjwh.iqbgr<fzmbh<string, ghgjg>, TNode>(yzjwh.zjydh<ghgjg, string>(paths, path => path.ksebv), GetTypedNodesFromGroup<TNode>));
		}

		/// <summary>
		/// Typed single-path lookup. Whatever the resolved file system returns for TNode comes back
		/// as is.
		/// </summary>
		public TNode hlamd<TNode>(ghgjg path) where TNode : class, ntvjs
		{
			return ((srpsr)ljpoc.adotk(path)).hlamd<TNode>(path);
		}

		/// <summary>
		/// Has no effect on this instance. The root's own vpfwk is called once during
		/// CreateRootFileSystem.
		/// </summary>
		public void vpfwk()
		{
		}

		/// <summary>
		/// Only the root receives this resolver. ljpoc and FileSystems are left as they were.
		/// </summary>
		public void sknlg(cmpgd resolver)
		{
			((qcjop)rootFileSystem).sknlg(resolver);
		}

		/// <summary>
		/// The root is updated first. The current resolver then merges the argument through rrhzi,
		/// and the result goes through ApplyResolver.
		/// </summary>
		public void twgyl(cmpgd resolver)
		{
			((qcjop)rootFileSystem).twgyl(resolver);
			cmpgd updatedResolver = ljpoc.rrhzi(resolver);
			ApplyResolver(updatedResolver);
		}

		/// <summary>
		/// Returns the same object as ljpoc at the moment of the call.
		/// </summary>
		public cmpgd fmccs()
		{
			return ljpoc;
		}

		/// <summary>
		/// The transform is applied to the root and then to the current resolver through gsdom. The
		/// outcome replaces the resolver by way of ApplyResolver.
		/// </summary>
		public void tubtm(kgbsq<cmpgd, cmpgd> transform)
		{
			((qcjop)rootFileSystem).tubtm(transform);
			cmpgd updatedResolver = ljpoc.gsdom(transform);
			ApplyResolver(updatedResolver);
		}

		/// <summary>
		/// Comes from the root file system. FilterNode calls it on each check, so it reflects the
		/// root's state at that time.
		/// </summary>
		public elgkr bgucl()
		{
			return ((qcjop)rootFileSystem).bgucl();
		}

		/// <summary>
		/// Creates the shared holders. The resolver starts as null, and each constructor sets it
		/// before anything reads ljpoc.
		/// </summary>
		private void Initialize()
		{
			resolverHolder = new eegfs<cmpgd>((cmpgd)null);
			nameGenerator = new rrlru();
			fileSystemsHolder = new eegfs<IEnumerable<lynia>>(yzjwh.chgyz<lynia>());
			eventStore = new pitmv();
			isDisposed = false;
		}

		/// <summary>
		/// Order matters: UpdateFileSystems must diff against FileSystems before it is overwritten,
		/// and the resolver is stored last. While PropagateResolver runs, ljpoc still returns the
		/// previous resolver.
		/// </summary>
		private void ApplyResolver(cmpgd resolver)
		{
			UpdateFileSystems(resolver);
			PropagateResolver(resolver);
			resolverHolder.iwlww(resolver);
		}

		/// <summary>
		/// rfbca keeps only the entries of the new resolver's list that implement qcjop. Each of
		/// them receives the same resolver through twgyl.
		/// </summary>
		private void PropagateResolver(cmpgd resolver)
		{
			uhyjs.zubyg<qcjop>(yzjwh.rfbca<qcjop>(resolver.acoyg()), fileSystem => fileSystem.twgyl(resolver));
		}

		/// <summary>
		/// Example: if FileSystems holds {A, B} and the resolver lists {B, C}, then C is attached,
		/// A is detached, and B keeps its existing subscriptions, so it is not subscribed twice.
		/// Membership is compared with hpjzc.
		/// </summary>
		private void UpdateFileSystems(cmpgd resolver)
		{
			IEnumerable<lynia> currentFileSystems = FileSystems;
			lynia[] updatedFileSystems = yzjwh.rldjs<lynia>(yzjwh.rfbca<lynia>(resolver.acoyg()));
			IEnumerable<lynia> addedFileSystems = yzjwh.osvuq<lynia>(updatedFileSystems, currentFileSystems, new hpjzc<lynia>());
			AttachHandlers(addedFileSystems);
			IEnumerable<lynia> removedFileSystems = yzjwh.osvuq<lynia>(currentFileSystems, updatedFileSystems, new hpjzc<lynia>());
			DetachHandlers(removedFileSystems);
			// Stores the array built at the start, so the next diff compares against exactly this
			// list.
			fileSystemsHolder.iwlww(updatedFileSystems);
		}

		private void AttachHandlers(IEnumerable<lynia> fileSystems)
		{
			// An array is used as is. Any other sequence is copied once, so it is enumerated only
			// a single time.
			lynia[] fileSystemArray = fileSystems as lynia[] ?? yzjwh.rldjs<lynia>(fileSystems);
			// When axllr reports false for the array, the method returns before taking a handler
			// snapshot.
			if (!yzjwh.axllr<lynia>(fileSystemArray))
			{
				return;
			}
			// eoino is read at call time, so the attach uses the handlers stored in eventStore at
			// that moment.
			IEnumerable<KeyValuePair<object, Delegate>> handlers = eventStore.eoino();
			uhyjs.zubyg<lynia>(fileSystemArray, fileSystem => bunxv.jqnoz(fileSystem, handlers));
		}

		/// <summary>
		/// Mirror of AttachHandlers: the same snapshot from eventStore is removed through
		/// bunxv.fqmgu instead of added.
		/// </summary>
		private void DetachHandlers(IEnumerable<lynia> fileSystems)
		{
			lynia[] fileSystemArray = fileSystems as lynia[] ?? yzjwh.rldjs<lynia>(fileSystems);
			if (!yzjwh.axllr<lynia>(fileSystemArray))
			{
				return;
			}
			IEnumerable<KeyValuePair<object, Delegate>> handlers = eventStore.eoino();
			uhyjs.zubyg<lynia>(fileSystemArray, fileSystem => bunxv.fqmgu(fileSystem, handlers));
		}

		/// <summary>
		/// Link nodes are added while rootFileSystem is still rmlgk or its filter wrapper, and only
		/// after that is it wrapped through bunxv.zgfmh and aicjh.
		/// </summary>
		private void CreateRootFileSystem()
		{
			// hwgwh is taken from the options, which the protocol-name constructor has already
			// defaulted.
			nwwgf settings = new nwwgf { hwgwh = hsefb.cdpyq };
			rootFileSystem = new rmlgk(celuh, settings);
			((qcjop)rootFileSystem).vpfwk();
			ApplyFilter();
			// Uses the resolver stored by the constructor, before enaex extends it with this
			// instance's root.
			RegisterLinkNodes(((srpsr)rootFileSystem).burqk(), ljpoc.acoyg());
			rootFileSystem = new aicjh(bunxv.zgfmh(rootFileSystem));
		}

		/// <summary>
		/// Does nothing unless hsefb.avcmv is set. Otherwise rootFileSystem is swapped for the
		/// wrapper that bunxv.xynlu returns.
		/// </summary>
		private void ApplyFilter()
		{
			if (!hsefb.avcmv)
			{
				return;
			}
			// The node, path and content checks call back into this instance. ntwqk and mxctg
			// always return false.
			bgzqr.kwuuz filter = new bgzqr.kwuuz
			{
				nhtmk = FilterNode,
				eqeab = FilterPath,
				ntwqk = () => false,
				mxctg = () => false,
				mgrjn = FilterContent
			};
			rootFileSystem = bunxv.xynlu(rootFileSystem, filter);
		}

		/// <summary>
		/// Goes through this instance's aznbu, so the path is resolved by ljpoc as it stands when
		/// the filter runs.
		/// </summary>
		private bool IsSpecialNode(ghgjg path)
		{
			return waolr.oiscy(aznbu(path));
		}

		/// <summary>
		/// Each link is created through the root's owning file system (wvuww). Its name is the
		/// target's celuh, and it carries the target's root node as an extended property. The
		/// lambda returns the parent it was given, so each link is built under that same root node.
		/// </summary>
		private void RegisterLinkNodes(nvojl root, IEnumerable<jqsat> fileSystems)
		{
			jqsat owner = ((ntvjs)root).wvuww;
			yzjwh.jsbkm<jqsat, nvojl>(fileSystems, root, (parent, fileSystem) =>
			{
				string linkName = fileSystem.celuh;
				avecn properties = new avecn();
				properties.bzgna("Extended property - link node target", (object)((srpsr)fileSystem).burqk());
				((ntvjs)((ybjns)owner).ybxdp(linkName, parent, properties)).zitjv();
				return parent;
			});
		}

		/// <summary>
		/// Every path in a group shares the key dlwmp, and ivovi picks one file system for that
		/// key. That file system's ndtlx gets the whole group in one call.
		/// </summary>
		private IEnumerable<ntvjs> GetNodesFromGroup(fzmbh<string, ghgjg> group)
		{
			return ((srpsr)ljpoc.ivovi(group.dlwmp)).ndtlx(group);
		}

		/// <summary>
		/// Typed counterpart of GetNodesFromGroup. The group is routed the same way, to lobyu.
		/// </summary>
		private IEnumerable<TNode> GetTypedNodesFromGroup<TNode>(fzmbh<string, ghgjg> group) where TNode : class, ntvjs
		{
			return ((srpsr)ljpoc.ivovi(group.dlwmp)).lobyu<TNode>(group);
		}

		/// <summary>
		/// Keeps a node only when all four hold: tbypv is false, waolr.oiscy is false, the path
		/// passes wdvzu against the root node's cysun, and bgucl().jqyyh rejects the path. Example:
		/// a node with tbypv false under the root, for which jqyyh returns true, is dropped.
		/// </summary>
		private bool FilterNode(ghgjg path, ntvjs node)
		{
			return !(node.tbypv || waolr.oiscy(node) || !path.wdvzu(((ntvjs)burqk()).cysun) || bgucl().jqyyh(path));
		}

		/// <summary>
		/// Reports a path as visible when IsSpecialNode is false for the node it resolves to.
		/// </summary>
		private bool FilterPath(ghgjg path)
		{
			return !IsSpecialNode(path);
		}

		/// <summary>
		/// Allows content only when the node at that path, looked up through aznbu, has tbypv
		/// false.
		/// </summary>
		private bool FilterContent(ghgjg path, NodeContent content)
		{
			return !aznbu(path).tbypv;
		}
	}
}
