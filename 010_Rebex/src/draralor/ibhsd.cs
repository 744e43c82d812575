/*
 * Abstract base for a node-based file system provider that is identified by a protocol prefix, the
 * protocol name followed by a colon. Concrete subclasses supply the node operations through the
 * abstract members (attributes, times, creation, child listing, content, links and setters). The
 * constructor checks the name, stores the settings, runs four setup steps, copies the root nodes,
 * builds helper objects and picks a delegate from a settings flag, then calls ghwkc last. Each
 * event has a backing field and add/remove accessors that use a lock-free compare-exchange loop.
 * Two providers are equal when their prefixes match.
 */
namespace draralor
{
	using System;
	using System.Collections.Generic;
	using Rebex.IO.FileSystem;

	internal abstract partial class ibhsd : mhcfz, vnyuc, frrxi, djtzj, IDisposable, tlcfs, rarru, rozqo, IEquatable<ibhsd>
	{
		/// <summary>
		/// Public constant message text. Because these are const, the values are copied into any
		/// calling assembly at compile time, so changing one means recompiling its callers.
		/// </summary>
		public const String trftw = "Node already exists.";

		public const String fzbjb = "IVfsProvider does not support this node.";

		public const String eufns = "Could not adopt detached node.";

		public const String oignu = "Could not provide children nodes  - node is not directory.";

		/// <summary>
		/// Unlike the texts around it, this one reads as the description of a property rather than
		/// as an error message.
		/// </summary>
		public const String qhhkf = "Extended property - link node target";

		public const String royov = "Operation is not supported on the root node.";

		public const String czfxf = "Could not initialize root nodes.";

		public const String wocif = "VfsProvider operation canceled by the user.";

		public const String vfjqf = "Cannot copy/move a node to itself.";

		public const String rgooq = "Cannot copy/move a directory to its own subdirectory.";

		/// <summary>
		/// A public long constant fixed at zero. Like the texts above, its value is embedded in
		/// callers at compile time.
		/// </summary>
		public const long bfute = 0L;

		private const Int32 mjunf = 1;

		/// <summary>
		/// Created once in the constructor, which at once hands hxaeq to its mkqfg method. The
		/// field is readonly, so the instance is never replaced.
		/// </summary>
		private readonly hixhi agxiy;

		/// <summary>
		/// Holds the root nodes only when the constructor got a non-null array. A caller that
		/// passes null explicitly to the params argument leaves this field null. The shorter
		/// constructors pass an empty array, so with them the list exists and is empty.
		/// </summary>
		private readonly List<mjaeq> kyqfo;

		/// <summary>
		/// Chosen once in the constructor: qplje when the settings flag qsmsp is true, otherwise
		/// tmvmt. Changing that flag on the settings object later does not switch the delegate for
		/// this instance.
		/// </summary>
		private readonly Func<dxtkw, Boolean> kajxt;

		/// <summary>
		/// The protocol name plus ':', so "ftp" becomes "ftp:". dnvag returns it and Equals
		/// compares it.
		/// </summary>
		private readonly String wfmtt;

		private readonly pqplq mtodo;

		/// <summary>
		/// Never null after construction, because a null settings argument is replaced by a new
		/// syogi.
		/// </summary>
		private readonly syogi trwra;

		private dhzpv czhsq;

		private Boolean vhmut;

		/// <summary>
		/// Dispatch tables keyed by NodeType. Each maps a node type to a delegate that takes two
		/// nodes and returns a node. The constructor shown here does not fill them.
		/// </summary>
		private Dictionary<NodeType, Func<mjaeq, mjaeq, mjaeq>> otozv;

		private Dictionary<NodeType, Func<mjaeq, mjaeq, mjaeq>> rsptc;

		private Boolean zdonk;

		/// <summary>
		/// Unlike its neighbours, this table's delegates take a string, an arifr and an rppwj and
		/// produce a node.
		/// </summary>
		private Dictionary<NodeType, Func<String, arifr, rppwj, mjaeq>> gsute;

		private Dictionary<NodeType, Func<mjaeq, mjaeq, mjaeq>> sbzfm;

		private Boolean lsrhy;

		/// <summary>
		/// Not readonly, unlike the other constructor-built helpers. It starts as the settings'
		/// ithgv value, or a new wfktx when that is null.
		/// </summary>
		private bejcd osraf;

		/// <summary>
		/// Event backing delegates. Most come in triples: an oljsd-typed handler, then two
		/// knoka-typed handlers whose payload usually adds an mjaeq or another value to the oljsd
		/// payload. For example, hlohr carries a dxtkw, while bcmwd and qzlfn carry a dxtkw with an
		/// mjaeq. There are exceptions, such as scfhp and ekreg, which follow a pair.
		/// </summary>
		private EventHandler<oljsd<Object>> tfpix;

		private EventHandler<knoka<arifr>> bccoa;

		private EventHandler<knoka<arifr>> ykthj;

		private EventHandler<oljsd<IEnumerable<dxtkw>>> dnspa;

		private EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> mtimk;

		private EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> ybhvo;

		private EventHandler<oljsd<dxtkw>> hlohr;

		private EventHandler<knoka<Tuple<dxtkw, mjaeq>>> bcmwd;

		private EventHandler<knoka<Tuple<dxtkw, mjaeq>>> qzlfn;

		private EventHandler<oljsd<mjaeq>> azjyv;

		private EventHandler<knoka<Tuple<mjaeq, Boolean>>> zwcyz;

		private EventHandler<knoka<Tuple<mjaeq, Boolean>>> auhat;

		private EventHandler<oljsd<mjaeq>> nwlqi;

		private EventHandler<knoka<mjaeq>> aawmj;

		private EventHandler<knoka<mjaeq>> midzk;

		private EventHandler<oljsd<Tuple<String, mjaeq>>> yrjzm;

		private EventHandler<knoka<Tuple<String, mjaeq>>> hjoor;

		private EventHandler<knoka<Tuple<mjaeq, mjaeq>>> ezowc;

		private EventHandler<oljsd<mjaeq>> wskma;

		private EventHandler<knoka<Tuple<mjaeq, dxtkw>>> dnsqu;

		private EventHandler<knoka<Tuple<mjaeq, dxtkw>>> adpph;

		private EventHandler<oljsd<Tuple<mjaeq, mjaeq>>> qtdoa;

		private EventHandler<knoka<Tuple<dxtkw, mjaeq, mjaeq>>> ilhnl;

		private EventHandler<knoka<Tuple<mjaeq, mjaeq>>> dixzd;

		private EventHandler<oljsd<Tuple<mjaeq, mjaeq>>> bmzjn;

		private EventHandler<knoka<Tuple<mjaeq, mjaeq>>> txryg;

		private EventHandler<knoka<Tuple<mjaeq, mjaeq>>> lztfl;

		private EventHandler<oljsd<mjaeq>> etyhb;

		private EventHandler<knoka<mjaeq>> kvawt;

		private EventHandler<knoka<mjaeq>> llxaw;

		private EventHandler<oljsd<Tuple<mjaeq, NodeContent>>> uptmt;

		private EventHandler<knoka<Tuple<mjaeq, NodeContent>>> odfcn;

		private EventHandler<knoka<mjaeq>> scfhp;

		private EventHandler<oljsd<Tuple<mjaeq, NodeAttributes>>> jrcbh;

		private EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> jkqxt;

		private EventHandler<knoka<mjaeq>> fmdpc;

		private EventHandler<oljsd<Tuple<mjaeq, String>>> iaqcm;

		private EventHandler<knoka<Tuple<mjaeq, String, Object>>> vfglx;

		private EventHandler<knoka<Tuple<mjaeq, String, Object>>> aowui;

		private EventHandler<oljsd<Tuple<mjaeq, String, Object>>> iqthk;

		private EventHandler<knoka<Tuple<mjaeq, String, Object>>> tivsm;

		private EventHandler<knoka<Tuple<mjaeq, String>>> kzvto;

		private EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>> czqze;

		private EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> slcvt;

		private EventHandler<knoka<mjaeq>> ekreg;

		private EventHandler<oljsd<mjaeq>> vowpl;

		private EventHandler<knoka<Tuple<mjaeq, long>>> otwfj;

		private EventHandler<knoka<Tuple<mjaeq, long>>> zfypb;

		private EventHandler<oljsd<mjaeq>> wjnwu;

		private EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> bxwpp;

		private EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> wnxng;

		private EventHandler<oljsd<mjaeq>> irqlr;

		private EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> wcfiz;

		private EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> jdkqe;

		private EventHandler<oljsd<mjaeq>> nnntw;

		private EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> uwujf;

		private EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> xsgao;

		private EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>> aviza;

		private EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> iomxe;

		private EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> tefwl;

		/// <summary>
		/// Backing field for gzurt. The private setter means only this class can change it.
		/// </summary>
		private mhcfz ynflb;

		private Object jadrm;

		private String lxggt;

		/// <summary>
		/// The abstract members below are the per-node operations that each concrete provider must
		/// implement.
		/// </summary>
		protected abstract NodeAttributes yafhp(mjaeq node);

		protected abstract NodeTimeInfo koaxh(mjaeq node);

		/// <summary>
		/// One of three creation hooks that differ only in the type of the name argument: arifr,
		/// xnque or xupth.
		/// </summary>
		protected abstract mjaeq ajoyk(arifr parentDirectoryInfo, arifr newNodeName);

		protected abstract mjaeq koizj(arifr parentDir, xnque newNodeName);

		protected abstract mjaeq qoknh(arifr parentDirectoryInfo, xupth newNodeName);

		/// <summary>
		/// The argument order is reversed here, with the name first and the parent second, so
		/// callers must not swap them.
		/// </summary>
		protected abstract mjaeq xiozl(String newNodeName, arifr parentDir);

		/// <summary>
		/// Lists the nodes under a parent, filtered by the given node type.
		/// </summary>
		protected abstract IEnumerable<mjaeq> gbguf(arifr parentDirectoryInfo, NodeType nodeType);

		protected abstract mjaeq hvyky(mjaeq node);

		protected abstract Boolean drnae(mjaeq node);

		protected abstract Int64 ewpkk(mjaeq node);

		protected abstract NodeContent twopi(mjaeq node, NodeContentParameters parameters);

		protected abstract arifr kqrar();

		protected abstract mjaeq caalb(mjaeq target, String linkName);

		protected abstract mjaeq yctsd(mjaeq node, NodeContent content);

		protected abstract mjaeq pqxaf(mjaeq node, NodeAttributes attributes);

		protected abstract mjaeq yakjc(mjaeq node, NodeTimeInfo timeInfo);

		/// <summary>
		/// Initializes a new instance with the specified protocol name, settings and root nodes.
		/// </summary>
		/// <param name="protocolName">The protocol name.</param>
		/// <param name="settings">The settings; default settings are used when null.</param>
		/// <param name="rootNodes">The root nodes.</param>
		protected ibhsd(String protocolName, syogi settings, params mjaeq[] rootNodes)
		{
			// A null name throws ArgumentNullException. The exact empty string throws
			// ArgumentException. A name of only whitespace passes both checks.
			if (@protocolName == null)
			{
				throw new ArgumentNullException("protocolName");
			}

			if (@protocolName.Equals(String.Empty))
			{
				throw new ArgumentException("protocolName");
			}

			// Settings are resolved first, because kajxt and osraf below read flags and values
			// from trwra.
			trwra = settings ?? new syogi();
			lcjlf = @protocolName;
			// The prefix is built by reading lcjlf back rather than from the argument, so it
			// reflects whatever that property stores.
			wfmtt = lcjlf + ':';
			zdonk = false;
			vhmut = false;
			lsrhy = false;

			// These four setup calls run before kyqfo, mtodo, agxiy, kajxt and osraf are assigned.
			// Anything they do must not depend on those fields, which are still null at this
			// point.
			flyux();
			ksawg();
			jgyuj();
			oxjgi();

			// Copies the elements into a new list, so changes to the caller's array afterwards do
			// not affect the stored roots.
			if (rootNodes != null)
			{
				kyqfo = new List<mjaeq>();
				kyqfo.AddRange(rootNodes);
			}

			mtodo = new pqplq();
			agxiy = new hixhi();
			agxiy.mkqfg(hxaeq);
			// Uses the settings flag to bind one of two methods with the same dxtkw-to-Boolean
			// signature.
			kajxt = trwra.qsmsp ? new Func<dxtkw, Boolean>(qplje) : new Func<dxtkw, Boolean>(tmvmt);
			osraf = trwra.ithgv ?? new wfktx();
			// Runs last, after every field shown here is set, so ghwkc receives a fully populated
			// instance.
			ghwkc(this, false);
		}

		/// <summary>
		/// Initializes a new instance with the specified protocol name and root nodes.
		/// </summary>
		/// <param name="protocolName">The protocol name.</param>
		/// <param name="rootNodes">The root nodes.</param>
		protected ibhsd(String protocolName, params mjaeq[] rootNodes)
			: this(protocolName, null, rootNodes)
		{
		}

		/// <summary>
		/// Initializes a new instance with the specified protocol name.
		/// </summary>
		/// <param name="protocolName">The protocol name.</param>
		protected ibhsd(String protocolName)
			: this(protocolName, null, new mjaeq[0])
		{
		}

		/// <summary>
		/// Initializes a new instance with the specified protocol name and settings.
		/// </summary>
		/// <param name="protocolName">The protocol name.</param>
		/// <param name="settings">The settings.</param>
		protected ibhsd(String protocolName, syogi settings)
			: this(protocolName, settings, new mjaeq[0])
		{
		}

		/// <summary>
		/// Gets the protocol name followed by a colon.
		/// </summary>
		public virtual dxtkw dnvag
		{
			// Virtual, so a subclass may return a different value. Equals still compares the
			// stored wfmtt field, not this property.
			get { return wfmtt; }
		}

		/// <summary>
		/// Gets the settings.
		/// </summary>
		public syogi xsxcx
		{
			get { return trwra; }
		}

		public mhcfz gzurt
		{
			// Stays null until something inside this class assigns it. The constructor shown here
			// does not.
			get { return ynflb; }

			private set { ynflb = value; }
		}

		/// <summary>
		/// Exposes the pqplq instance created in the constructor. The reference is readonly and
		/// never changes.
		/// </summary>
		public pqplq oohbs
		{
			get { return mtodo; }
		}

		/// <summary>
		/// Checks whether another provider has the same protocol prefix as this provider.
		/// </summary>
		/// <param name="other">The provider to check.</param>
		/// <returns>True if <paramref name="other"/> is this provider or has the same prefix.</returns>
		public Boolean Equals(ibhsd other)
		{
			// A null argument is never equal. This check comes first so that other.wfmtt is never
			// read from a null reference.
			if (object.ReferenceEquals(null, other))
			{
			    return false;
			}

			if (object.ReferenceEquals(this, other))
			{
				return true;
			}

			// The comparison is ordinal and case-sensitive, so "FTP:" and "ftp:" differ. Two
			// separate instances with the same protocol name compare equal.
			return String.Equals(wfmtt, other.wfmtt);
		}

		public event EventHandler<oljsd<Object>> hfmds
		{
			// Lock-free subscription. The loop reads the current delegate, builds a combined one,
			// and stores it only if the field still holds what was read. If another thread changed
			// the field in between, CompareExchange returns the newer value and the loop retries,
			// so no concurrent subscription is lost.
			add
			{
				EventHandler<oljsd<Object>> handler2;
				EventHandler<oljsd<Object>> handler = tfpix;
				do
				{
					handler2 = handler;
					// Delegate.Combine returns a new delegate and leaves the existing invocation
					// list untouched. Code already holding the old delegate is not affected.
					EventHandler<oljsd<Object>> value2 = (EventHandler<oljsd<Object>>)Delegate.Combine(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<oljsd<Object>>>(ref tfpix, value2, handler2);
				}
				while (handler != handler2);
			}
			// Removal uses the same retry loop. If value is not subscribed, Delegate.Remove
			// returns the current delegate unchanged and the loop ends after one pass.
			remove
			{
				EventHandler<oljsd<Object>> handler2;
				EventHandler<oljsd<Object>> handler = tfpix;
				do
				{
					handler2 = handler;
					// Removes the last occurrence of value's invocation list. Removing the only
					// handler leaves the field null.
					EventHandler<oljsd<Object>> value2 = (EventHandler<oljsd<Object>>)Delegate.Remove(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<oljsd<Object>>>(ref tfpix, value2, handler2);
				}
				while (handler != handler2);
			}
		}

		/// <summary>
		/// Same compare-exchange pattern, applied to bccoa.
		/// </summary>
		public event EventHandler<knoka<arifr>> ianna
		{
			add
			{
				EventHandler<knoka<arifr>> handler2;
				EventHandler<knoka<arifr>> handler = bccoa;
				do
				{
					handler2 = handler;
					EventHandler<knoka<arifr>> value2 = (EventHandler<knoka<arifr>>)Delegate.Combine(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<knoka<arifr>>>(ref bccoa, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				EventHandler<knoka<arifr>> handler2;
				EventHandler<knoka<arifr>> handler = bccoa;
				do
				{
					handler2 = handler;
					EventHandler<knoka<arifr>> value2 = (EventHandler<knoka<arifr>>)Delegate.Remove(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<knoka<arifr>>>(ref bccoa, value2, handler2);
				}
				while (handler != handler2);
			}
		}

		/// <summary>
		/// Same compare-exchange pattern, applied to ykthj.
		/// </summary>
		public event EventHandler<knoka<arifr>> peusm
		{
			add
			{
				EventHandler<knoka<arifr>> handler2;
				EventHandler<knoka<arifr>> handler = ykthj;
				do
				{
					handler2 = handler;
					EventHandler<knoka<arifr>> value2 = (EventHandler<knoka<arifr>>)Delegate.Combine(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<knoka<arifr>>>(ref ykthj, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				EventHandler<knoka<arifr>> handler2;
				EventHandler<knoka<arifr>> handler = ykthj;
				do
				{
					handler2 = handler;
					EventHandler<knoka<arifr>> value2 = (EventHandler<knoka<arifr>>)Delegate.Remove(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<knoka<arifr>>>(ref ykthj, value2, handler2);
				}
				while (handler != handler2);
			}
		}

		/// <summary>
		/// Same compare-exchange pattern, applied to dnspa.
		/// </summary>
		public event EventHandler<oljsd<IEnumerable<dxtkw>>> rerjg
		{
			add
			{
				EventHandler<oljsd<IEnumerable<dxtkw>>> handler2;
				EventHandler<oljsd<IEnumerable<dxtkw>>> handler = dnspa;
				do
				{
					handler2 = handler;
					EventHandler<oljsd<IEnumerable<dxtkw>>> value2 = (EventHandler<oljsd<IEnumerable<dxtkw>>>)Delegate.Combine(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<oljsd<IEnumerable<dxtkw>>>>(ref dnspa, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				EventHandler<oljsd<IEnumerable<dxtkw>>> handler2;
				EventHandler<oljsd<IEnumerable<dxtkw>>> handler = dnspa;
				do
				{
					handler2 = handler;
					EventHandler<oljsd<IEnumerable<dxtkw>>> value2 = (EventHandler<oljsd<IEnumerable<dxtkw>>>)Delegate.Remove(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<oljsd<IEnumerable<dxtkw>>>>(ref dnspa, value2, handler2);
				}
				while (handler != handler2);
			}
		}

		/// <summary>
		/// Same compare-exchange pattern, applied to mtimk.
		/// </summary>
		public event EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> zkybq
		{
			add
			{
				EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> handler2;
				EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> handler = mtimk;
				do
				{
					handler2 = handler;
					EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> value2 = (EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>>)Delegate.Combine(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>>>(ref mtimk, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> handler2;
				EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> handler = mtimk;
				do
				{
					handler2 = handler;
					EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> value2 = (EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>>)Delegate.Remove(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>>>(ref mtimk, value2, handler2);
				}
				while (handler != handler2);
			}
		}

		/// <summary>
		/// Same compare-exchange pattern, applied to ybhvo. It shares its payload type with zkybq
		/// but uses its own separate backing field.
		/// </summary>
		public event EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> etzgw
		{
			add
			{
				EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> handler2;
				EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> handler = ybhvo;
				do
				{
					handler2 = handler;
					EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> value2 = (EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>>)Delegate.Combine(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>>>(ref ybhvo, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> handler2;
				EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> handler = ybhvo;
				do
				{
					handler2 = handler;
					EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> value2 = (EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>>)Delegate.Remove(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>>>(ref ybhvo, value2, handler2);
				}
				while (handler != handler2);
			}
		}

		/// <summary>
		/// Same compare-exchange pattern, applied to hlohr.
		/// </summary>
		public event EventHandler<oljsd<dxtkw>> bvbeb
		{
			add
			{
				EventHandler<oljsd<dxtkw>> handler2;
				EventHandler<oljsd<dxtkw>> handler = hlohr;
				do
				{
					handler2 = handler;
					EventHandler<oljsd<dxtkw>> value2 = (EventHandler<oljsd<dxtkw>>)Delegate.Combine(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<oljsd<dxtkw>>>(ref hlohr, value2, handler2);
				}
				while (handler != handler2);
			}
			// Like every remove accessor here, removal retries until the exchange succeeds against
			// an unchanged field.
			remove
			{
				EventHandler<oljsd<dxtkw>> handler2;
				EventHandler<oljsd<dxtkw>> handler = hlohr;
				do
				{
					handler2 = handler;
					EventHandler<oljsd<dxtkw>> value2 = (EventHandler<oljsd<dxtkw>>)Delegate.Remove(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange<EventHandler<oljsd<dxtkw>>>(ref hlohr, value2, handler2);
				}
				while (handler != handler2);
			}
		}
	}
}
