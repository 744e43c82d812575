/*
 * A composite file system that sends each node and path operation to whichever file system its
 * resolver picks, chosen by node, by path, or by the grouping key of a batch of paths. The
 * protocol-name constructor builds an inner file system whose root holds one link per resolver
 * file system, optionally wrapped in a guard, and then hands that inner file system to the
 * resolver. Root access, shared properties and resolver updates are forwarded to the inner file
 * system. Event subscriptions are stored in one registry and mirrored onto the attached file
 * systems; whenever the resolver changes, the old and new attached sets are compared, so newly
 * attached systems get the stored handlers and dropped ones lose them. A static default instance
 * and a static drive-listing file system are also exposed.
 */
namespace draralor
{
	using Rebex.IO.FileSystem;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Most members cast innerFileSystem, or a file system the resolver chose, to one of these
	/// interfaces. That target must implement the interface being cast to, or the call throws
	/// InvalidCastException.
	/// </summary>
	internal sealed class czqwq : mhcfz, vnyuc, frrxi, djtzj, IDisposable, tlcfs, rozqo
	{
		/// <summary>
		/// Gets the protocol name of virtual drives file system.
		/// </summary>
		public const string vfkvd = "ThisPC";

		/// <summary>
		/// Built through the private constructor, so it has a resolver and a generated protocol
		/// name but no inner file system.
		/// </summary>
		private static readonly czqwq defaultInstance = new czqwq();
		/// <summary>
		/// Filled by ajjnb each time getfp is read, and starts with no value.
		/// </summary>
		private static readonly kpurs<vnyuc> drivesFileSystem = new kpurs<vnyuc>();

		/// <summary>
		/// Either supplied by the caller or generated by protocolNames; it is also the name of the
		/// inner sicya root.
		/// </summary>
		private readonly string protocolName;
		/// <summary>
		/// Makes Dispose idempotent; a second call returns before touching the resolver's file
		/// systems again.
		/// </summary>
		private bool disposed;
		/// <summary>
		/// Registry of every subscribed handler, keyed by a uhcyf value; ozzrx and tntjf read a
		/// snapshot of it to attach handlers to, or detach them from, file systems that join or
		/// leave.
		/// </summary>
		private yaald eventHandlers;
		/// <summary>
		/// Set only by gqyaf, so an instance from the resolver-only constructor leaves it null and
		/// members that cast it cannot be used.
		/// </summary>
		private mhcfz innerFileSystem;
		/// <summary>
		/// Used only by the resolver-only constructor to generate a protocol name.
		/// </summary>
		private goedh protocolNames;
		/// <summary>
		/// Every resolver read goes through relrx, which reads this holder; uuoyp swaps in a new
		/// resolver only after the attached systems have been updated.
		/// </summary>
		private kpurs<bejcd> resolverHolder;
		/// <summary>
		/// Holds the attached set from the last rpagj run; it starts empty, so the first run treats
		/// every resolver file system as newly added.
		/// </summary>
		private kpurs<IEnumerable<mhcfz>> attachedFileSystemsHolder;

		public czqwq(bejcd resolver)
		{
			// Checked before enecq runs, so a null resolver fails without allocating any state.
			if (resolver == null)
				throw new ArgumentNullException("resolver");

			// Must run first because the holders and protocolNames are null until it does.
			enecq();
			protocolName = protocolNames.vjwaf<czqwq>(this);
			resolverHolder.kcytw(resolver);
		}

		public czqwq(string protocolName, bejcd resolver, cytrv vfsFileSystemSettings = null)
		{
			// Assigned before the argument checks, so a later exception still leaves the default
			// settings in place.
			qfvqj = vfsFileSystemSettings ?? new cytrv();

			if (resolver == null)
				throw new ArgumentNullException("resolver");

			if (string.IsNullOrEmpty(protocolName))
				throw new ArgumentException("protocolName");

			// The holders must exist before the resolver is stored, and the resolver must be
			// stored before gqyaf, because wbugg reads relrx.zcizp() to create the root links.
			enecq();
			this.protocolName = protocolName;
			resolverHolder.kcytw(resolver);
			// Builds innerFileSystem from the original resolver; only after that can the resolver
			// be given the inner file system under this protocol name.
			gqyaf();
			bejcd updatedResolver = resolver.xhpmv(lcjlf, innerFileSystem);
			// Goes through uuoyp rather than a direct store, so the resolver's file systems are
			// attached, receive mktgc and pick up the event handlers.
			uuoyp(updatedResolver);
		}

		/// <summary>
		/// Has no protocol-name argument, so gqyaf is skipped and qfvqj stays null.
		/// </summary>
		private czqwq() : this(new wfktx())
		{
		}

		/// <summary>
		/// Gets virtual drive file system root directory.
		/// </summary>
		public arifr ltbav() => ((tlcfs) innerFileSystem).ltbav();

		/// <summary>
		/// Gets virtual file system settings.
		/// </summary>
		public cytrv qfvqj
		{
			// Only the protocol-name constructor assigns this; yclis reads it, and yclis runs only
			// on that path.
			get; private set;
		} = null;

		/// <inheritdoc/>
		public string lcjlf => protocolName;

		/// <inheritdoc/>
		public dhzpv agfus => ((vnyuc) innerFileSystem).agfus;

		/// <summary>
		/// Gets resolver.
		/// </summary>
		public bejcd relrx => resolverHolder.gxujb;

		/// <summary>
		/// A snapshot replaced as a whole by rpagj, so event accessors enumerate the set that was
		/// current when they ran.
		/// </summary>
		private IEnumerable<mhcfz> AttachedFileSystems => attachedFileSystemsHolder.gxujb;

		/// <inheritdoc/>
		public object pstmz
		{
			// Reads and writes go straight to the inner file system; this class stores no value of
			// its own.
			get => ((vnyuc) innerFileSystem).pstmz;
			set => ((vnyuc) innerFileSystem).pstmz = value;
		}

		public T nvsmb<T>(object obj, string name)
		{
			// Routing goes by node, so anything that is not an mjaeq is rejected before the
			// resolver is asked.
			var node = obj as mjaeq;
			if (node == null)
				throw new ArgumentException("obj");

			// The resolver picks the file system that owns the node, and that file system must
			// also implement frrxi.
			return ((frrxi) relrx.esuwb(node)).nvsmb<T>(obj, name);
		}

		public void qudog<T>(object obj, string name, T value)
		{
			// Same check as in nvsmb, so a read and a write on the same object are routed alike.
			var node = obj as mjaeq;
			if (node == null)
				throw new ArgumentException("obj");

			((frrxi) relrx.esuwb(node)).qudog<T>(obj, name, value);
		}

		/// <inheritdoc/>
		public xupth oaadk(string name, arifr parent, rppwj properties) =>
		    ((djtzj) relrx.esuwb(parent)).oaadk(name, parent, properties);

		/// <inheritdoc/>
		public xnque gunyl(string name, arifr parent, rppwj properties) =>
		    ((djtzj) relrx.esuwb(parent)).gunyl(name, parent, properties);

		/// <inheritdoc/>
		public arifr trqzn(string name, arifr parent, rppwj properties) =>
		    ((djtzj) relrx.esuwb(parent)).trqzn(name, parent, properties);

		/// <summary>
		/// Gets the default instance.
		/// </summary>
		public static vnyuc lgoym => defaultInstance;

		/// <summary>
		/// Gets the file system listing the local drives.
		/// </summary>
		public static vnyuc getfp
		{
			get
			{
				// Rebuilds the drive list on every read, so each access calls DriveInfo.GetDrives
				// again.
				ajjnb();
				// Returns whatever value the holder kept after the conditional store in ajjnb.
				return drivesFileSystem.gxujb;
			}
		}

		public void Dispose()
		{
			// Makes repeated Dispose calls harmless.
			if (disposed)
				return;

			// Disposes every file system the current resolver lists; each must implement
			// IDisposable, or DisposeFileSystem throws an InvalidCastException before the registry
			// is released.
			relrx.zcizp().jfciu(DisposeFileSystem);

			// Released only after the file systems, and disposed is set last, so an exception
			// above leaves the instance marked as not disposed.
			eventHandlers.Dispose();

			disposed = true;
		}

		/// <summary>
		/// Used as a method group so the resolver's list can be passed straight to jfciu.
		/// </summary>
		private static void DisposeFileSystem(vnyuc fileSystem)
		{
			((IDisposable) fileSystem).Dispose();
		}

		/// <summary>
		/// Every event below follows this pattern: the handler is recorded in eventHandlers under
		/// its own uhcyf key, then attached to the matching event of each file system in
		/// AttachedFileSystems.
		/// </summary>
		public event EventHandler<oljsd<object>> ekcjc
		{
			// Recording the handler first lets rpagj later hand it to file systems attached after
			// this subscription.
			add
			{
				eventHandlers.plhbk(uhcyf.lodkk, value, null);
				// Reaches only the file systems attached right now; later ones get the handler
				// through ozzrx.
				AttachedFileSystems.jfciu(fileSystem => fileSystem.rlizd += value);
			}

			// Removal mirrors add, so the handler leaves the registry and every attached file
			// system; file systems detached earlier already lost it through tntjf.
			remove
			{
				eventHandlers.unnlj(uhcyf.lodkk, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.rlizd -= value);
			}
		}

		public event EventHandler<knoka<arifr>> yxgcl
		{
			add
			{
				eventHandlers.plhbk(uhcyf.xysro, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.autdr += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.xysro, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.autdr -= value);
			}
		}

		public event EventHandler<knoka<arifr>> pcbdz
		{
			add
			{
				eventHandlers.plhbk(uhcyf.lyfcp, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.lvjgb += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.lyfcp, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.lvjgb -= value);
			}
		}

		public event EventHandler<oljsd<IEnumerable<dxtkw>>> tjsli
		{
			add
			{
				eventHandlers.plhbk(uhcyf.ladqh, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.hrbpb += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.ladqh, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.hrbpb -= value);
			}
		}

		/// <summary>
		/// The key passed to the registry must match the event it mirrors, because ozzrx and tntjf
		/// use that key to route stored handlers onto the right event of the attached file systems.
		/// </summary>
		public event EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> fmuxc
		{
			add
			{
				eventHandlers.plhbk(uhcyf.fcecd, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.wdcsg += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.fcecd, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.wdcsg -= value);
			}
		}

		public event EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> fhafy
		{
			add
			{
				eventHandlers.plhbk(uhcyf.okdie, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.urlbn += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.okdie, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.urlbn -= value);
			}
		}

		public event EventHandler<oljsd<dxtkw>> whnvw
		{
			add
			{
				eventHandlers.plhbk(uhcyf.gbwcn, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.ohcep += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.gbwcn, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.ohcep -= value);
			}
		}

		public event EventHandler<knoka<Tuple<dxtkw, mjaeq>>> qwars
		{
			add
			{
				eventHandlers.plhbk(uhcyf.kfqgb, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.skdtr += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.kfqgb, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.skdtr -= value);
			}
		}

		public event EventHandler<knoka<Tuple<dxtkw, mjaeq>>> yltem
		{
			add
			{
				eventHandlers.plhbk(uhcyf.tnmpt, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.iegox += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.tnmpt, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.iegox -= value);
			}
		}

		public event EventHandler<oljsd<mjaeq>> xdffm
		{
			add
			{
				eventHandlers.plhbk(uhcyf.nwtbq, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.vccdj += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.nwtbq, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.vccdj -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, bool>>> ewrfg
		{
			add
			{
				eventHandlers.plhbk(uhcyf.ilryb, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.vnhay += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.ilryb, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.vnhay -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, bool>>> spfhx
		{
			add
			{
				eventHandlers.plhbk(uhcyf.okuxd, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.oipti += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.okuxd, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.oipti -= value);
			}
		}

		public event EventHandler<oljsd<mjaeq>> rxadp
		{
			add
			{
				eventHandlers.plhbk(uhcyf.kipsj, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.iirqc += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.kipsj, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.iirqc -= value);
			}
		}

		public event EventHandler<knoka<mjaeq>> hofgj
		{
			add
			{
				eventHandlers.plhbk(uhcyf.vcqde, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.dsfrj += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.vcqde, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.dsfrj -= value);
			}
		}

		public event EventHandler<knoka<mjaeq>> wiask
		{
			add
			{
				eventHandlers.plhbk(uhcyf.fkwpn, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.wniys += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.fkwpn, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.wniys -= value);
			}
		}

		public event EventHandler<oljsd<Tuple<string, mjaeq>>> tspkf
		{
			add
			{
				eventHandlers.plhbk(uhcyf.lkoqz, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.rwnul += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.lkoqz, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.rwnul -= value);
			}
		}

		public event EventHandler<knoka<Tuple<string, mjaeq>>> bcvtu
		{
			add
			{
				eventHandlers.plhbk(uhcyf.khoza, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.soisr += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.khoza, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.soisr -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> zqipd
		{
			add
			{
				eventHandlers.plhbk(uhcyf.ukybz, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.bacfa += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.ukybz, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.bacfa -= value);
			}
		}

		public event EventHandler<oljsd<mjaeq>> arttb
		{
			add
			{
				eventHandlers.plhbk(uhcyf.alsdr, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.jvjli += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.alsdr, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.jvjli -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, dxtkw>>> bkppf
		{
			add
			{
				eventHandlers.plhbk(uhcyf.lxufx, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.znqmu += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.lxufx, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.znqmu -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, dxtkw>>> iyywp
		{
			add
			{
				eventHandlers.plhbk(uhcyf.kfqwk, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.cxlum += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.kfqwk, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.cxlum -= value);
			}
		}

		public event EventHandler<oljsd<Tuple<mjaeq, mjaeq>>> wvzvm
		{
			add
			{
				eventHandlers.plhbk(uhcyf.ypckp, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.iejhh += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.ypckp, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.iejhh -= value);
			}
		}

		public event EventHandler<knoka<Tuple<dxtkw, mjaeq, mjaeq>>> zzucv
		{
			add
			{
				eventHandlers.plhbk(uhcyf.dveys, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.svuiq += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.dveys, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.svuiq -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> pchjq
		{
			add
			{
				eventHandlers.plhbk(uhcyf.duqso, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.uazya += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.duqso, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.uazya -= value);
			}
		}

		public event EventHandler<oljsd<Tuple<mjaeq, mjaeq>>> rgqcj
		{
			add
			{
				eventHandlers.plhbk(uhcyf.lepee, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.cpzqz += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.lepee, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.cpzqz -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> fohqi
		{
			add
			{
				eventHandlers.plhbk(uhcyf.ursxc, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.bdxpt += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.ursxc, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.bdxpt -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> jdafw
		{
			add
			{
				eventHandlers.plhbk(uhcyf.nqiso, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.dfaai += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.nqiso, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.dfaai -= value);
			}
		}

		public event EventHandler<oljsd<mjaeq>> ddyey
		{
			add
			{
				eventHandlers.plhbk(uhcyf.erspb, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.vdnfj += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.erspb, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.vdnfj -= value);
			}
		}

		public event EventHandler<knoka<mjaeq>> dqmcd
		{
			add
			{
				eventHandlers.plhbk(uhcyf.finlv, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.xrvyi += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.finlv, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.xrvyi -= value);
			}
		}

		public event EventHandler<knoka<mjaeq>> awrxm
		{
			add
			{
				eventHandlers.plhbk(uhcyf.ehtko, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.oabvo += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.ehtko, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.oabvo -= value);
			}
		}

		/// <summary>
		/// Same registry-plus-mirror pattern; only the argument type and the uhcyf key differ from
		/// the events above.
		/// </summary>
		public event EventHandler<oljsd<Tuple<mjaeq, NodeContent>>> zdgyo
		{
			add
			{
				eventHandlers.plhbk(uhcyf.rhcrm, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.zormr += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.rhcrm, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.zormr -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, NodeContent>>> bivnj
		{
			add
			{
				eventHandlers.plhbk(uhcyf.gweic, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.nxvvl += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.gweic, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.nxvvl -= value);
			}
		}

		public event EventHandler<knoka<mjaeq>> hoimc
		{
			add
			{
				eventHandlers.plhbk(uhcyf.mbbqj, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.ehtod += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.mbbqj, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.ehtod -= value);
			}
		}

		public event EventHandler<oljsd<Tuple<mjaeq, NodeAttributes>>> wzofs
		{
			add
			{
				eventHandlers.plhbk(uhcyf.drdia, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.muuau += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.drdia, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.muuau -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> ldclm
		{
			add
			{
				eventHandlers.plhbk(uhcyf.myijl, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.qmtpc += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.myijl, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.qmtpc -= value);
			}
		}

		public event EventHandler<knoka<mjaeq>> aunyi
		{
			add
			{
				eventHandlers.plhbk(uhcyf.forgh, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.luahk += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.forgh, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.luahk -= value);
			}
		}

		public event EventHandler<oljsd<Tuple<mjaeq, string>>> jwjdj
		{
			add
			{
				eventHandlers.plhbk(uhcyf.dsgjf, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.accat += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.dsgjf, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.accat -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, string, object>>> gxbqu
		{
			add
			{
				eventHandlers.plhbk(uhcyf.rdipm, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.pnoiv += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.rdipm, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.pnoiv -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, string, object>>> vhluq
		{
			add
			{
				eventHandlers.plhbk(uhcyf.bgplh, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.xisue += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.bgplh, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.xisue -= value);
			}
		}

		public event EventHandler<oljsd<Tuple<mjaeq, string, object>>> ohzzh
		{
			add
			{
				eventHandlers.plhbk(uhcyf.vmcoo, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.qxgvw += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.vmcoo, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.qxgvw -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, string, object>>> bhmfb
		{
			add
			{
				eventHandlers.plhbk(uhcyf.iazjr, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.tfbax += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.iazjr, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.tfbax -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, string>>> waumo
		{
			add
			{
				eventHandlers.plhbk(uhcyf.sthpp, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.nucjg += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.sthpp, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.nucjg -= value);
			}
		}

		public event EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>> huwea
		{
			add
			{
				eventHandlers.plhbk(uhcyf.nfayu, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.swnkk += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.nfayu, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.swnkk -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> lffdw
		{
			add
			{
				eventHandlers.plhbk(uhcyf.jdfij, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.bfsuo += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.jdfij, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.bfsuo -= value);
			}
		}

		public event EventHandler<knoka<mjaeq>> zxykx
		{
			add
			{
				eventHandlers.plhbk(uhcyf.rvjwc, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.yglfx += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.rvjwc, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.yglfx -= value);
			}
		}

		public event EventHandler<oljsd<mjaeq>> drhvy
		{
			add
			{
				eventHandlers.plhbk(uhcyf.pglhi, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.itzkm += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.pglhi, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.itzkm -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, long>>> suorh
		{
			add
			{
				eventHandlers.plhbk(uhcyf.pmcrd, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.nnflr += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.pmcrd, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.nnflr -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, long>>> bjdcn
		{
			add
			{
				eventHandlers.plhbk(uhcyf.invww, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.uabcg += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.invww, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.uabcg -= value);
			}
		}

		public event EventHandler<oljsd<mjaeq>> gcpcn
		{
			add
			{
				eventHandlers.plhbk(uhcyf.yvfca, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.ulfcc += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.yvfca, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.ulfcc -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> bkhue
		{
			add
			{
				eventHandlers.plhbk(uhcyf.gbcva, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.avijc += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.gbcva, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.avijc -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> icwdh
		{
			add
			{
				eventHandlers.plhbk(uhcyf.zlvzi, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.kfmhy += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.zlvzi, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.kfmhy -= value);
			}
		}

		public event EventHandler<oljsd<mjaeq>> ejbix
		{
			add
			{
				eventHandlers.plhbk(uhcyf.rolhv, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.nuwcp += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.rolhv, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.nuwcp -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> fszow
		{
			add
			{
				eventHandlers.plhbk(uhcyf.zckxs, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.tvrwt += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.zckxs, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.tvrwt -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> mffxz
		{
			add
			{
				eventHandlers.plhbk(uhcyf.adivl, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.erbtp += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.adivl, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.erbtp -= value);
			}
		}

		public event EventHandler<oljsd<mjaeq>> bccpp
		{
			add
			{
				eventHandlers.plhbk(uhcyf.viimk, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.bdpot += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.viimk, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.bdpot -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> xhvxv
		{
			add
			{
				eventHandlers.plhbk(uhcyf.wphvv, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.mbjcw += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.wphvv, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.mbjcw -= value);
			}
		}

		public event EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> sjnqp
		{
			add
			{
				eventHandlers.plhbk(uhcyf.odqhi, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.nlqhc += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.odqhi, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.nlqhc -= value);
			}
		}

		public event EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>> pyljd
		{
			add
			{
				eventHandlers.plhbk(uhcyf.drcjl, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.hbynd += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.drcjl, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.hbynd -= value);
			}
		}

		/// <summary>
		/// Three-part payloads use the same mechanism; nothing here looks at the event arguments.
		/// </summary>
		public event EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> rivfi
		{
			add
			{
				eventHandlers.plhbk(uhcyf.ucoaw, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.aeynn += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.ucoaw, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.aeynn -= value);
			}
		}

		/// <summary>
		/// Last of the mirrored events; any new event needs its own uhcyf key and matching
		/// subscribe and unsubscribe steps in both accessors.
		/// </summary>
		public event EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> ncbga
		{
			add
			{
				eventHandlers.plhbk(uhcyf.vlijz, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.ztijy += value);
			}

			remove
			{
				eventHandlers.unnlj(uhcyf.vlijz, value, null);
				AttachedFileSystems.jfciu(fileSystem => fileSystem.ztijy -= value);
			}
		}

		/// <inheritdoc/>
		public IEnumerable<mjaeq> oedyl(IEnumerable<dxtkw> paths)
		{
			// Paths are grouped by nwdrw and each group goes to the file system qjmkd resolves for
			// its key. Results come back group by group, not in input order: for [A1, B1, A2] with
			// keys A and B, the output is A1, A2, then B1. ToArray runs every lookup at once, and
			// empty input gives an empty array.
			return paths
			    .GroupBy(path => path.nwdrw)
			    .SelectMany(group => ((tlcfs) relrx.qjmkd(group.Key)).oedyl(group))
			    .ToArray();
		}

		/// <inheritdoc/>
		public mjaeq rqbum(dxtkw path) => ((tlcfs) relrx.uvnqx(path)).rqbum(path);

		/// <inheritdoc/>
		public bool nvocv(dxtkw path) => ((tlcfs) relrx.uvnqx(path)).nvocv(path);

		/// <inheritdoc/>
		public bool whecn(mjaeq node) => ((tlcfs) relrx.esuwb(node)).whecn(node);

		/// <inheritdoc/>
		public mjaeq fvsyz(mjaeq source, mjaeq target) => relrx.esuwb(source).fvsyz(source, target);

		/// <inheritdoc/>
		public mjaeq tpbco(dxtkw path, mjaeq node) => relrx.uvnqx(path).tpbco(path, node);

		/// <inheritdoc/>
		public mjaeq ljqhx(mjaeq node, string name) => relrx.esuwb(node).ljqhx(node, name);

		/// <inheritdoc/>
		public mjaeq xpayb(dxtkw path, string name) => relrx.uvnqx(path).xpayb(path, name);

		/// <inheritdoc/>
		public mjaeq jfksa(mjaeq source, mjaeq target) => relrx.esuwb(source).jfksa(source, target);

		/// <inheritdoc/>
		public mjaeq gpujf(mjaeq source, dxtkw targetPath) => relrx.esuwb(source).gpujf(source, targetPath);

		/// <inheritdoc/>
		public mjaeq dosdi(dxtkw sourcePath, mjaeq target) => relrx.uvnqx(sourcePath).dosdi(sourcePath, target);

		/// <inheritdoc/>
		public mjaeq qbcbc(mjaeq source, mjaeq target) => relrx.esuwb(target).qbcbc(source, target);

		/// <inheritdoc/>
		public mjaeq vagwu(dxtkw sourcePath, dxtkw targetPath) => relrx.uvnqx(targetPath).vagwu(sourcePath, targetPath);

		/// <inheritdoc/>
		public mjaeq rqyxv(dxtkw sourcePath, mjaeq target) => relrx.esuwb(target).rqyxv(sourcePath, target);

		/// <inheritdoc/>
		public mjaeq asukq(mjaeq source, dxtkw targetPath) => relrx.uvnqx(targetPath).asukq(source, targetPath);

		/// <inheritdoc/>
		public mjaeq zlays(mjaeq node) => relrx.esuwb(node).zlays(node);

		/// <inheritdoc/>
		public mjaeq dvsxl(dxtkw path) => relrx.uvnqx(path).dvsxl(path);

		/// <inheritdoc/>
		public NodeContent wqnyg(dxtkw path, NodeContentParameters contentParameters) => relrx.uvnqx(path).wqnyg(path, contentParameters);

		/// <inheritdoc/>
		public NodeContent wmzwf(mjaeq node, NodeContentParameters contentParameters) => relrx.esuwb(node).wmzwf(node, contentParameters);

		/// <inheritdoc/>
		public mjaeq iynxi(dxtkw path, NodeContent content) => relrx.uvnqx(path).iynxi(path, content);

		/// <inheritdoc/>
		public mjaeq qrwne(mjaeq node, NodeContent content) => relrx.esuwb(node).qrwne(node, content);

		/// <inheritdoc/>
		public mjaeq luhmi(mjaeq node, NodeAttributes attributes) => relrx.esuwb(node).luhmi(node, attributes);

		/// <inheritdoc/>
		public mjaeq faejy(dxtkw path, NodeAttributes attributes) => relrx.uvnqx(path).faejy(path, attributes);

		/// <inheritdoc/>
		public long aiilx(mjaeq node) => relrx.esuwb(node).aiilx(node);

		/// <inheritdoc/>
		public long adzqy(dxtkw path) => relrx.uvnqx(path).adzqy(path);

		/// <inheritdoc/>
		public NodeAttributes otxfh(mjaeq node) => relrx.esuwb(node).otxfh(node);

		/// <inheritdoc/>
		public NodeAttributes axdpc(dxtkw path) => relrx.uvnqx(path).axdpc(path);

		/// <inheritdoc/>
		public NodeTimeInfo myesz(mjaeq node) => relrx.esuwb(node).myesz(node);

		/// <inheritdoc/>
		public NodeTimeInfo cjaqb(dxtkw path) => relrx.uvnqx(path).cjaqb(path);

		/// <inheritdoc/>
		public mjaeq wiqxe(mjaeq node, NodeTimeInfo timeInfo) => relrx.esuwb(node).wiqxe(node, timeInfo);

		/// <inheritdoc/>
		public mjaeq aqbzi(dxtkw path, NodeTimeInfo timeInfo) => relrx.uvnqx(path).aqbzi(path, timeInfo);

		/// <inheritdoc/>
		public IEnumerable<TNode> mrfpq<TNode>(mjaeq node, NodeType nodeType = NodeType.Any) where TNode : class, mjaeq =>
		    relrx.esuwb(node).mrfpq<TNode>(node, nodeType);

		/// <inheritdoc/>
		public IEnumerable<TNode> swbfh<TNode>(dxtkw path, NodeType nodeType = NodeType.Any) where TNode : class, mjaeq =>
		    relrx.uvnqx(path).swbfh<TNode>(path, nodeType);

		/// <summary>
		/// Gets the complete path to the specified node.
		/// </summary>
		/// <returns>Returns complete path for node argument</returns>
		public dxtkw hwogm(mjaeq node) =>
		    relrx.esuwb(node).hwogm(node);

		/// <inheritdoc/>
		public IEnumerable<TNode> sntuj<TNode>(IEnumerable<dxtkw> paths) where TNode : class, mjaeq
		{
			// Same grouping as oedyl, so output order follows the first appearance of each key,
			// and a key the resolver cannot map affects that whole group.
			return paths
			    .GroupBy(path => path.nwdrw)
			    .SelectMany(group => ((tlcfs) relrx.qjmkd(group.Key)).sntuj<TNode>(group))
			    .ToArray();
		}

		/// <inheritdoc/>
		public TNode lovxb<TNode>(dxtkw path) where TNode : class, mjaeq =>
		    ((tlcfs) relrx.uvnqx(path)).lovxb<TNode>(path);

		/// <inheritdoc />
		public void jtptb()
		{
		}

		/// <inheritdoc/>
		public void hpynl(bejcd resolver)
		{
			((rozqo) innerFileSystem).hpynl(resolver);
		}

		/// <inheritdoc/>
		public void mktgc(bejcd resolver)
		{
			((rozqo) innerFileSystem).mktgc(resolver);
			// The inner file system receives the new resolver first; bxjku then derives this
			// instance's updated resolver from the current one.
			bejcd updatedResolver = relrx.bxjku(resolver);
			// Rediffs the attached file systems and propagates the resolver, so handlers follow
			// any file systems that were added or removed.
			uuoyp(updatedResolver);
		}

		/// <inheritdoc/>
		public bejcd hekul() =>
		    relrx;

		/// <inheritdoc/>
		public void ctopo(Func<bejcd, bejcd> resolverFactory)
		{
			((rozqo) innerFileSystem).ctopo(resolverFactory);
			// Same order as mktgc: the inner file system is updated before this instance derives
			// and applies its own resolver through the factory.
			bejcd updatedResolver = relrx.uwwng(resolverFactory);
			uuoyp(updatedResolver);
		}

		/// <inheritdoc/>
		public pqplq wecat() =>
		    ((rozqo) (object) innerFileSystem).wecat();

		private void enecq()
		{
			// The resolver starts as null and is stored right after this call in both public
			// constructors.
			resolverHolder = new kpurs<bejcd>(null);
			protocolNames = new goedh();
			// Empty at first, so the first rpagj run attaches handlers to every file system it
			// finds.
			attachedFileSystemsHolder = new kpurs<IEnumerable<mhcfz>>(Enumerable.Empty<mhcfz>());
			eventHandlers = new yaald();
			// Reset here as well as at its declaration, so a new instance always starts not
			// disposed.
			disposed = false;
		}

		private void uuoyp(bejcd resolver)
		{
			// Must read AttachedFileSystems before it is replaced, so the diff compares the
			// previous set with the new one.
			rpagj(resolver);
			// Runs while relrx still returns the previous resolver, because the new one is stored
			// only on the next step.
			cucqk(resolver);

			// Stored last, after the new file systems are attached and told about the resolver.
			resolverHolder.kcytw(resolver);
		}

		private void cucqk(bejcd resolver)
		{
			// Only file systems that implement rozqo are told about the new resolver; the others
			// are skipped.
			resolver.zcizp().OfType<rozqo>().jfciu(
				    fileSystem => fileSystem.mktgc(resolver)
			    );
		}

		private void rpagj(bejcd resolver)
		{
			IEnumerable<mhcfz> previous = AttachedFileSystems;
			// Only the resolver's mhcfz file systems count as attached, and the array fixes the
			// set so later enumeration sees the same members.
			mhcfz[] current = resolver.zcizp().OfType<mhcfz>().ToArray();

			// Compares with the atmfx comparer. With previous {A, B} and current {B, C}, C gets
			// the stored handlers and A loses them; B is not touched.
			ozzrx(current.Except(previous, new atmfx<mhcfz>()));
			// Detaching uses the same comparer, so a file system that is in both sets keeps its
			// handlers without being attached twice.
			tntjf(previous.Except(current, new atmfx<mhcfz>()));

			// Becomes the previous set for the next uuoyp call and the list the event accessors
			// enumerate.
			attachedFileSystemsHolder.kcytw(current);
		}

		private void ozzrx(IEnumerable<mhcfz> fileSystems)
		{
			var added = fileSystems as mhcfz[] ?? fileSystems.ToArray();
			// Returns before taking a handler snapshot when nothing was added.
			if (!added.Any())
				return;
			// One snapshot of the registry is applied to every added file system, so all of them
			// get the same handlers.
			var handlers = eventHandlers.iwqej();
			added.jfciu(fileSystem => igtwx.yvszb(fileSystem, handlers));
		}

		private void tntjf(IEnumerable<mhcfz> fileSystems)
		{
			var removed = fileSystems as mhcfz[] ?? fileSystems.ToArray();
			// Skips the snapshot when nothing was removed.
			if (!removed.Any())
				return;
			var handlers = eventHandlers.iwqej();
			// Uses the current registry snapshot, so handlers unsubscribed in the meantime are not
			// detached again.
			removed.jfciu(fileSystem => igtwx.tittl(fileSystem, handlers));
		}

		private void gqyaf()
		{
			// The root takes this instance's protocol name, which wbugg links are created under.
			innerFileSystem = new sicya(lcjlf);

			((rozqo) innerFileSystem).jtptb();
			// May replace innerFileSystem with a guarded wrapper before links are created, so link
			// creation goes through that wrapper.
			yclis();
			// Reads the resolver's file systems now; systems added later get no root link here,
			// only mktgc and event handlers through uuoyp.
			wbugg(((tlcfs) innerFileSystem).ltbav(), relrx.zcizp());

			// The final wrap happens after the links exist, so the links are created under the
			// unwrapped or guarded system.
			innerFileSystem = new uaaia(igtwx.iitvq(innerFileSystem));
		}

		private void yclis()
		{
			// Without this setting no guard is installed and every operation goes straight to the
			// sicya root.
			if (!qfvqj.fknwy)
				return;

			// The lambdas capture this instance and read ltbav(), wecat() and rqbum() when they
			// run, so they see the fully wrapped innerFileSystem and the resolver's routing, not
			// the objects present at construction.
			var guard = new mxjin.taxkh
			{
				vkcsg = (path, node) =>
				{
					// A node is allowed if any one of these holds, checked in order: its lshrr
					// flag, qgkqf.bysxc, a path that is not dpvoo against the root's uspbh, or
					// wecat().osyss accepting the path.
					bool allowed = node.lshrr
					    || qgkqf.bysxc(node)
					    || !path.dpvoo(((mjaeq) ltbav()).uspbh)
					    || wecat().osyss(path);
					// The delegate returns true to block, which is why the allowed result is
					// negated.
					return !allowed;
				},
				vjpzg = path => !mpvqn(path),
				pcvjq = () => false,
				obeig = () => false,
				bbfeg = (path, content) => !rqbum(path).lshrr
			};

			// Wraps the current inner file system, so the guard sits beneath the uaaia wrapper
			// that gqyaf adds later.
			innerFileSystem = igtwx.cncfo(innerFileSystem, guard);
		}

		private bool mpvqn(dxtkw path)
		{
			// Looks up the node through the resolver-routed rqbum, not through innerFileSystem
			// directly.
			var node = rqbum(path);
			return qgkqf.bysxc(node);
		}

		private void wbugg(arifr root, IEnumerable<vnyuc> fileSystems)
		{
			// Links are created through the owner of the root node, not through innerFileSystem.
			var owner = ((mjaeq) root).ceqlv;
			// Aggregate always returns the root as the running value, so every link lands directly
			// under the root; an empty list creates no links.
			fileSystems.Aggregate(
				    root,
				    (directory, fileSystem) =>
				    {
					    // Each link is named by the target's protocol name.
					    var name = fileSystem.lcjlf;
					    var properties = new rppwj();
					    // The link's target is the linked file system's root directory, passed as
					    // a property under this key.
					    properties.bgzpm("Extended property - link node target", ((tlcfs) fileSystem).ltbav());
					    // The link is created in the directory carried by Aggregate, which is
					    // always the root.
					    var link = ((djtzj) owner).oaadk(name, directory, properties);
					    ((mjaeq) link).ugcol();
					    return directory;
				    }
			    );
		}

		private static void ajjnb()
		{
			var drives = System.IO.DriveInfo.GetDrives();
			// Each drive gets a short name from the first character of its DriveInfo name, so
			// "C:\" becomes "C", together with the full name.
			var driveNodes = drives.Select(drive => cdhth.sodci(drive.Name.First().ToString(), drive.Name)).ToArray();
			// The root of every drive becomes a top-level node of one sicya named by vfkvd.
			var fileSystem = igtwx.iitvq(new sicya(vfkvd, driveNodes.Select(drive => drive.ltbav()).Cast<mjaeq>().ToArray()));
			// The condition given to njyox is true only while the stored value is null, so the
			// replacement is offered only when nothing is held yet.
			drivesFileSystem.njyox((vnyuc) fileSystem, (current, replacement) => current == null);
		}
	}
}
