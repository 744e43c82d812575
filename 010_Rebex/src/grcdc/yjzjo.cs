/*
 * Declares an abstract base whose concrete subclasses supply every node operation by overriding
 * the protected abstract members, which take or return xtecu nodes and jwudm parents. The
 * constructor checks the name, stores the given options or a default enddm, and builds an identity
 * string from the name. It then runs four setup calls, copies any initial nodes into a list, hands
 * a callback to a new eyqxq, picks one of two figwy predicates by an option flag, and finally
 * calls nslfn. Equality rests only on the identity string. The public events add and remove
 * handlers with a compare-and-swap retry, so concurrent subscribers do not overwrite each other's
 * handlers.
 */
using System;
using System.Threading;
using grcdc.lhquc;
namespace grcdc
{
	internal abstract partial class yjzjo : ntajn, ecrjh, vwbjm, xiirb, System.IDisposable, rsesy, qmodx, hchbx, System.IEquatable<yjzjo>
	{
		/// <summary>
		/// Each abstract member below must be overridden before a subclass can be instantiated.
		/// None of them has a base implementation to fall back on.
		/// </summary>
		protected abstract jpzxs snwfz(xtecu node);

		protected abstract mcied aqdxe(xtecu node);

		protected abstract xtecu lfoxb(jwudm parent, jwudm info);

		protected abstract xtecu sfoku(jwudm parent, rojik info);

		protected abstract xtecu ribrx(jwudm parent, jzawt info);

		protected abstract xtecu uqqym(System.String name, jwudm parent);

		/// <summary>
		/// jfedt returns an IEnumerable rather than a list, so an override may produce children
		/// lazily. A caller that enumerates the result twice may then run the override's work
		/// twice.
		/// </summary>
		protected abstract System.Collections.Generic.IEnumerable<xtecu> jfedt(jwudm parent, zxeln kind);

		protected abstract xtecu hhrtp(xtecu node);

		protected abstract System.Boolean jviuh(xtecu node);

		protected abstract System.Int64 uzywt(xtecu node);

		protected abstract crhyx ugrfa(xtecu node, itrlf mode);

		protected abstract jwudm oywbr();

		protected abstract xtecu tfkll(xtecu node, System.String name);

		protected abstract xtecu hgdku(xtecu node, crhyx content);

		protected abstract xtecu lqitu(xtecu node, jpzxs attributes);

		protected abstract xtecu hsskn(xtecu node, mcied times);

		/// <summary>
		/// Options are resolved before anything else because the predicate choice and the dezqv
		/// assignment below both read fields of rhmlo. Those reads would throw
		/// NullReferenceException if a null options value were kept.
		/// </summary>
		protected yjzjo(System.String name, enddm options, params xtecu[] nodes)
		{
			// A null name raises ArgumentNullException and an empty string raises
			// ArgumentException. A whitespace-only name such as " " passes both checks.
			if (name == null)
			{
				throw new System.ArgumentNullException(k.z(0xC38));
			}
			if (name.Equals(System.String.Empty))
			{
				throw new System.ArgumentException(k.z(0xC38));
			}
			this.rhmlo = (options ?? new enddm());
			this.bilqk = name;
			// dadnn is the name followed by a fixed suffix, and it is the sole input to Equals and
			// to aqfxb. Two providers built with the same name therefore compare equal even when
			// their options or nodes differ.
			this.dadnn = this.bilqk + k.z(0x10D9);
			// These three flags are already false by default. Assigning them here fixes their
			// state before the setup calls that follow run.
			this.ksiyc = false;
			this.lymlt = false;
			this.msslu = false;
			// The four setup calls run in this order after name, options and identity are set. At
			// that point the readonly fields xqqmd, bjobc, pjwgi and joebj are still null, so the
			// setup calls must not depend on them.
			this.ntslm();
			this.gcalh();
			this.svhaj();
			this.napko();
			// xqqmd stays null only when a null array reaches this constructor, as in yjzjo(name,
			// options, null). The shorter constructors that take no nodes pass an empty array
			// instead, which yields an empty list.
			if (nodes != null)
			{
				this.xqqmd = new System.Collections.Generic.List<xtecu>();
				this.xqqmd.AddRange(nodes);
			}
			this.bjobc = new ufqml();
			this.pjwgi = new eyqxq();
			// wzveb is registered on the freshly created eyqxq through uudou, so pjwgi owns the
			// only reference to this callback that is set up here.
			this.pjwgi.uudou(new System.Action(this.wzveb));
			// The predicate is fixed once from rhmlo.jlqyk: true selects hdthj and false selects
			// heiad. Because joebj is readonly, changing that option on rhmlo after construction
			// does not switch the predicate.
			this.joebj = (this.rhmlo.jlqyk ? new System.Func<figwy, System.Boolean>(this.hdthj) : new System.Func<figwy, System.Boolean>(this.heiad));
			// dezqv falls back to a new kvppj when rhmlo.iiepb is null, so it is non-null once
			// construction finishes.
			this.dezqv = (this.rhmlo.iiepb ?? new kvppj());
			// nslfn runs last, after every field assigned in this constructor has its value, but
			// before any derived constructor body runs.
			this.nslfn(this, false);
		}

		/// <summary>
		/// The shorter constructors forward to the main one. A missing options argument becomes
		/// null and then a default enddm, and the overloads without nodes pass an empty array.
		/// </summary>
		protected yjzjo(System.String name, params xtecu[] nodes) : this(name, null, nodes)
		{
		}

		protected yjzjo(System.String name) : this(name, null, new xtecu[0])
		{
		}

		protected yjzjo(System.String name, enddm options) : this(name, options, new xtecu[0])
		{
		}

		/// <summary>
		/// Each read converts dadnn to figwy through an explicit cast. Because the property is
		/// virtual, a subclass may return another value, while Equals still compares dadnn
		/// directly.
		/// </summary>
		public virtual figwy aqfxb
		{
			get
			{
				return (figwy)this.dadnn;
			}
		}

		public enddm wbwlq
		{
			get
			{
				return this.rhmlo;
			}
		}

		/// <summary>
		/// The setter is private, so only members of yjzjo can change rdajt through bakil.
		/// </summary>
		public ntajn bakil
		{
			get
			{
				return this.rdajt;
			}
			private set
			{
				this.rdajt = value;
			}
		}

		/// <summary>
		/// bjobc is readonly and created in the constructor, so tztck returns the same ufqml
		/// instance for the object's whole life.
		/// </summary>
		public ufqml tztck
		{
			get
			{
				return this.bjobc;
			}
		}

		/// <summary>
		/// A null argument gives false, and the same reference gives true without reading any
		/// field. Otherwise String.Equals compares dadnn ordinally and case-sensitively, so
		/// providers named "Root" and "root" are unequal.
		/// </summary>
		public System.Boolean Equals(yjzjo other)
		{
			if (other == null)
			{
				return false;
			}
			if (other == this)
			{
				return true;
			}
			return System.String.Equals(this.dadnn, other.dadnn);
		}

		/// <summary>
		/// Adding a handler reads yyzyn, builds a combined delegate, and stores it with
		/// Interlocked.CompareExchange only if the field still holds that snapshot. If another
		/// thread changed it, the returned value becomes the new snapshot and the loop retries.
		/// Example: two threads adding at once both read null; one swaps in its handler, the other
		/// sees a mismatch and recombines onto the winner's delegate, so both handlers end up
		/// subscribed.
		/// </summary>
		public event System.EventHandler<mcgws<System.Object>> gozaq
		{
			add
			{
				System.EventHandler<mcgws<System.Object>> eventHandler = this.yyzyn;
				for (;;)
				{
					System.EventHandler<mcgws<System.Object>> eventHandler2 = eventHandler;
					System.EventHandler<mcgws<System.Object>> value2 = (System.EventHandler<mcgws<System.Object>>)System.Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<mcgws<System.Object>>>(ref this.yyzyn, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
			// Delegate.Remove drops the last occurrence of the handler from the invocation list
			// and returns the list unchanged if the handler was never added. Removing an unknown
			// handler therefore leaves yyzyn as it was after one successful swap.
			remove
			{
				System.EventHandler<mcgws<System.Object>> eventHandler = this.yyzyn;
				for (;;)
				{
					System.EventHandler<mcgws<System.Object>> eventHandler2 = eventHandler;
					System.EventHandler<mcgws<System.Object>> value2 = (System.EventHandler<mcgws<System.Object>>)System.Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<mcgws<System.Object>>>(ref this.yyzyn, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// mnujo and the events after it use the same compare-and-swap loop on their own backing
		/// fields. mnujo and txain share a handler type but keep separate lists in cfwdn and wxifi.
		/// </summary>
		public event System.EventHandler<wrhvi<jwudm>> mnujo
		{
			add
			{
				System.EventHandler<wrhvi<jwudm>> eventHandler = this.cfwdn;
				for (;;)
				{
					System.EventHandler<wrhvi<jwudm>> eventHandler2 = eventHandler;
					System.EventHandler<wrhvi<jwudm>> value2 = (System.EventHandler<wrhvi<jwudm>>)System.Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<wrhvi<jwudm>>>(ref this.cfwdn, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
			remove
			{
				System.EventHandler<wrhvi<jwudm>> eventHandler = this.cfwdn;
				for (;;)
				{
					System.EventHandler<wrhvi<jwudm>> eventHandler2 = eventHandler;
					System.EventHandler<wrhvi<jwudm>> value2 = (System.EventHandler<wrhvi<jwudm>>)System.Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<wrhvi<jwudm>>>(ref this.cfwdn, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
		}

		public event System.EventHandler<wrhvi<jwudm>> txain
		{
			add
			{
				System.EventHandler<wrhvi<jwudm>> eventHandler = this.wxifi;
				for (;;)
				{
					System.EventHandler<wrhvi<jwudm>> eventHandler2 = eventHandler;
					System.EventHandler<wrhvi<jwudm>> value2 = (System.EventHandler<wrhvi<jwudm>>)System.Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<wrhvi<jwudm>>>(ref this.wxifi, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
			remove
			{
				System.EventHandler<wrhvi<jwudm>> eventHandler = this.wxifi;
				for (;;)
				{
					System.EventHandler<wrhvi<jwudm>> eventHandler2 = eventHandler;
					System.EventHandler<wrhvi<jwudm>> value2 = (System.EventHandler<wrhvi<jwudm>>)System.Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<wrhvi<jwudm>>>(ref this.wxifi, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// orpgd's handlers receive a sequence of figwy values wrapped in mcgws, and they are
		/// stored in ujojl.
		/// </summary>
		public event System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>> orpgd
		{
			add
			{
				System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>> eventHandler = this.ujojl;
				for (;;)
				{
					System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>> eventHandler2 = eventHandler;
					System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>> value2 = (System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>>)System.Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>>>(ref this.ujojl, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
			remove
			{
				System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>> eventHandler = this.ujojl;
				for (;;)
				{
					System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>> eventHandler2 = eventHandler;
					System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>> value2 = (System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>>)System.Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>>>(ref this.ujojl, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// qdiwp and dginb share one handler type carrying a tuple of a figwy sequence and an xtecu
		/// sequence. Their handlers are kept apart, in sxzqp and ocwmb respectively.
		/// </summary>
		public event System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> qdiwp
		{
			add
			{
				System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> eventHandler = this.sxzqp;
				for (;;)
				{
					System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> eventHandler2 = eventHandler;
					System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> value2 = (System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>>)System.Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>>>(ref this.sxzqp, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
			remove
			{
				System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> eventHandler = this.sxzqp;
				for (;;)
				{
					System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> eventHandler2 = eventHandler;
					System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> value2 = (System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>>)System.Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>>>(ref this.sxzqp, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
		}

		public event System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> dginb
		{
			add
			{
				System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> eventHandler = this.ocwmb;
				for (;;)
				{
					System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> eventHandler2 = eventHandler;
					System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> value2 = (System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>>)System.Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>>>(ref this.ocwmb, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
			remove
			{
				System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> eventHandler = this.ocwmb;
				for (;;)
				{
					System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> eventHandler2 = eventHandler;
					System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> value2 = (System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>>)System.Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>>>(ref this.ocwmb, value2, eventHandler2);
					if ((System.Object)eventHandler == (System.Object)eventHandler2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// These public constants hold message texts for failures such as duplicate nodes,
		/// unsupported nodes, detached nodes, non-directory children, root-node restrictions,
		/// failed root setup, cancellation, and copying or moving a node onto itself or into its
		/// own subdirectory.
		/// </summary>
		public const System.String axixj = "Node already exists.";

		public const System.String shrda = "IVfsProvider does not support this node.";

		public const System.String biqhu = "Could not adopt detached node.";

		public const System.String zsnrh = "Could not provide children nodes  - node is not directory.";

		public const System.String izerd = "Extended property - link node target";

		public const System.String rzeyt = "Operation is not supported on the root node.";

		public const System.String pxipq = "Could not initialize root nodes.";

		public const System.String achld = "VfsProvider operation canceled by the user.";

		public const System.String zjadf = "Cannot copy/move a node to itself.";

		public const System.String bwuue = "Cannot copy/move a directory to its own subdirectory.";

		public const System.Int64 aotzf = 0L;

		private const System.Int32 ecanr = 1;

		/// <summary>
		/// pjwgi is created in the constructor with the wzveb callback registered, and being
		/// readonly it stays the same instance afterwards.
		/// </summary>
		private readonly eyqxq pjwgi;

		/// <summary>
		/// xqqmd keeps the constructor's nodes in the order given and may be null, as described in
		/// the constructor.
		/// </summary>
		private readonly System.Collections.Generic.List<xtecu> xqqmd;

		private readonly System.Func<figwy, System.Boolean> joebj;

		/// <summary>
		/// dadnn is the name plus a fixed suffix and is the basis of both Equals and aqfxb.
		/// </summary>
		private readonly System.String dadnn;

		private readonly ufqml bjobc;

		private readonly enddm rhmlo;

		private qjqcg mpgbu;

		private System.Boolean lymlt;

		/// <summary>
		/// dbhsx, emiya and zcguy each map a zxeln value to a function from two nodes to a node. As
		/// Dictionary instances they hold at most one function per zxeln key.
		/// </summary>
		private System.Collections.Generic.Dictionary<zxeln, System.Func<xtecu, xtecu, xtecu>> dbhsx;

		private System.Collections.Generic.Dictionary<zxeln, System.Func<xtecu, xtecu, xtecu>> emiya;

		private System.Boolean ksiyc;

		/// <summary>
		/// lskiy maps a zxeln value to a function that takes a name, a parent jwudm and an egrue
		/// and returns a node.
		/// </summary>
		private System.Collections.Generic.Dictionary<zxeln, System.Func<System.String, jwudm, egrue, xtecu>> lskiy;

		private System.Collections.Generic.Dictionary<zxeln, System.Func<xtecu, xtecu, xtecu>> zcguy;

		private System.Boolean msslu;

		/// <summary>
		/// dezqv is not readonly. The constructor sets it from rhmlo.iiepb or a new kvppj.
		/// </summary>
		private bxsoz dezqv;

		private ntajn rdajt;

		/// <summary>
		/// These are the backing delegates for the public events above, and the add and remove
		/// accessors change them only through compare-and-swap. A null field means no handler is
		/// subscribed, and Delegate.Combine with null returns the added handler alone.
		/// </summary>
		private System.EventHandler<mcgws<System.Object>> yyzyn;

		private System.EventHandler<wrhvi<jwudm>> cfwdn;

		private System.EventHandler<wrhvi<jwudm>> wxifi;

		private System.EventHandler<mcgws<System.Collections.Generic.IEnumerable<figwy>>> ujojl;

		private System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> sxzqp;

		private System.EventHandler<wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>>> ocwmb;

		/// <summary>
		/// The backing delegates from here on mostly follow a triple pattern: one mcgws-typed
		/// field, then two wrhvi-typed fields whose tuple extends the first. For example, yymxo
		/// carries a tuple of xtecu and itrlf, while hfcaf and pyyum carry xtecu, itrlf and crhyx.
		/// </summary>
		private System.EventHandler<mcgws<figwy>> czfey;

		private System.EventHandler<wrhvi<System.Tuple<figwy, xtecu>>> legpj;

		private System.EventHandler<wrhvi<System.Tuple<figwy, xtecu>>> fplkp;

		private System.EventHandler<mcgws<xtecu>> aieor;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, System.Boolean>>> mepvg;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, System.Boolean>>> axtco;

		private System.EventHandler<mcgws<xtecu>> xebxm;

		private System.EventHandler<wrhvi<xtecu>> eycgq;

		private System.EventHandler<wrhvi<xtecu>> tbpej;

		private System.EventHandler<mcgws<System.Tuple<System.String, xtecu>>> gcouh;

		private System.EventHandler<wrhvi<System.Tuple<System.String, xtecu>>> nfzgl;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, xtecu>>> vibeb;

		private System.EventHandler<mcgws<xtecu>> efuwu;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, figwy>>> thsnj;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, figwy>>> ihzac;

		private System.EventHandler<mcgws<System.Tuple<xtecu, xtecu>>> jebxs;

		private System.EventHandler<wrhvi<System.Tuple<figwy, xtecu, xtecu>>> cnsvc;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, xtecu>>> pomke;

		private System.EventHandler<mcgws<System.Tuple<xtecu, xtecu>>> wyqnn;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, xtecu>>> awllk;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, xtecu>>> infcd;

		private System.EventHandler<mcgws<xtecu>> irylo;

		private System.EventHandler<wrhvi<xtecu>> kymnt;

		private System.EventHandler<wrhvi<xtecu>> yoiqf;

		private System.EventHandler<mcgws<System.Tuple<xtecu, crhyx>>> fajfc;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, crhyx>>> qcmfl;

		private System.EventHandler<wrhvi<xtecu>> mnnmy;

		private System.EventHandler<mcgws<System.Tuple<xtecu, jpzxs>>> ystub;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, jpzxs>>> lnxah;

		private System.EventHandler<wrhvi<xtecu>> djdaw;

		private System.EventHandler<mcgws<System.Tuple<xtecu, System.String>>> vyflw;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, System.String, System.Object>>> ozrwe;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, System.String, System.Object>>> cuxkf;

		private System.EventHandler<mcgws<System.Tuple<xtecu, System.String, System.Object>>> cqvij;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, System.String, System.Object>>> iquji;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, System.String>>> avqws;

		private System.EventHandler<mcgws<System.Tuple<xtecu, mcied>>> hoeyn;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, mcied>>> kdoon;

		private System.EventHandler<wrhvi<xtecu>> kpjjg;

		private System.EventHandler<mcgws<xtecu>> gtvpr;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, System.Int64>>> nfqca;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, System.Int64>>> gbilo;

		private System.EventHandler<mcgws<xtecu>> mmhlc;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, jpzxs>>> shnvw;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, jpzxs>>> qblkk;

		private System.EventHandler<mcgws<xtecu>> qotck;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, mcied>>> boolx;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, mcied>>> ibjxa;

		private System.EventHandler<mcgws<xtecu>> efany;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, zxeln, System.Collections.Generic.IEnumerable<xtecu>>>> zueok;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, zxeln, System.Collections.Generic.IEnumerable<xtecu>>>> kmjot;

		private System.EventHandler<mcgws<System.Tuple<xtecu, itrlf>>> yymxo;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>> hfcaf;

		private System.EventHandler<wrhvi<System.Tuple<xtecu, itrlf, crhyx>>> pyyum;

		private System.Object faomd;

		private System.String gtwof;
	}
}
