/*
 * Holds the shared state, constructors, identity and event plumbing of an abstract provider that
 * exposes a tree of nodes under a protocol name. Derived classes supply node storage through the
 * abstract hooks, which read a node's attributes, times, length or content, or return a node after
 * a change. The constructor checks the protocol name, derives a colon-terminated prefix from it,
 * and fills the readonly fields from the options object or its defaults. Equality rests on that
 * prefix alone. Each public event keeps its handlers in a private delegate field, changed only
 * through the lock-free add and remove helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Rebex.IO.FileSystem;

namespace swhhl
{
	abstract partial class twsmp : lynia, jqsat, fbpdf, ybjns, IDisposable, srpsr, phfgd, qcjop, IEquatable<twsmp>
	{
		/// <summary>
		/// Message texts for exceptions raised elsewhere in the class; public const, so other code
		/// can compare against them.
		/// </summary>
		public const string wpjpl = "Node already exists.";
		public const string nfmfp = "IVfsProvider does not support this node.";
		public const string iixko = "Could not adopt detached node.";
		public const string xjlga = "The node must be a directory.";
		public const string buodj = "Extended property - link node target";
		public const string zvrxe = "Operation is not supported on the root node.";
		public const string bovla = "Could not initialize root nodes.";
		public const string rlqff = "VfsProvider operation canceled by the user.";
		public const string cfrlv = "Cannot copy/move a node to itself.";
		public const string snnew = "Cannot copy/move a directory to its own subdirectory.";
		public const string uuaeb = "Cannot copy/move to a non-directory.";
		public const long xosvx = 0;
		const int ydjqa = 1;
		private readonly iufds rapij;
		private readonly List<ntvjs> zgddb;
		private readonly kgbsq<ghgjg, bool> wkzmp;
		private readonly string wlozy;
		private readonly elgkr bxhfw;
		private readonly nwwgf eidky;
		private wbovo aundf;
		private bool hcsxs;
		private Dictionary<NodeType, jfpio<ntvjs, ntvjs, ntvjs>> nheyu;
		private Dictionary<NodeType, jfpio<ntvjs, ntvjs, ntvjs>> zeiwf;
		private bool fnumq;
		private Dictionary<NodeType, vsckm<string, nvojl, avecn, ntvjs>> wyoza;
		private Dictionary<NodeType, jfpio<ntvjs, ntvjs, ntvjs>> wcxoq;
		private bool cltjc;
		private cmpgd bxdap;
		private lynia zbxzp;

		/// <summary>
		/// Each change hook (rename, content, attributes, times) takes the node plus the new value
		/// and returns an ntvjs, so the derived class may hand back a different node object than
		/// the one passed in.
		/// </summary>
		protected abstract NodeAttributes ctkdq(ntvjs p0);
		protected abstract NodeTimeInfo wajph(ntvjs p0);
		protected abstract ntvjs dqqnx(nvojl p0, nvojl p1);
		protected abstract ntvjs mvyar(nvojl p0, peupm p1);
		protected abstract ntvjs dtrna(nvojl p0, shzee p1);
		protected abstract ntvjs vfctg(string p0, nvojl p1);
		protected abstract IEnumerable<ntvjs> kuyej(nvojl p0, NodeType p1);
		protected abstract ntvjs ivhmx(ntvjs p0);
		protected abstract bool obhjx(ntvjs p0);
		protected abstract long xkxqd(ntvjs p0);
		protected abstract NodeContent kzujx(ntvjs p0, NodeContentParameters p1);
		protected abstract nvojl niuyk();
		protected abstract ntvjs pahan(ntvjs p0, string p1);
		protected abstract ntvjs eefcc(ntvjs p0, NodeContent p1);
		protected abstract ntvjs xzrqz(ntvjs p0, NodeAttributes p1);
		protected abstract ntvjs ujtnv(ntvjs p0, NodeTimeInfo p1);

		/// <summary>
		/// Backing delegates for the public events; each is null until its first subscriber and is
		/// written only through AddHandler and RemoveHandler.
		/// </summary>
		private EventHandler<zfupr<object>> lxzsm;
		private EventHandler<nnlvb<nvojl>> wyauq;
		private EventHandler<nnlvb<nvojl>> lgwtx;
		private EventHandler<zfupr<IEnumerable<ghgjg>>> poamh;
		private EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>> idblh;
		private EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>> ilkhc;
		private EventHandler<zfupr<ghgjg>> abofu;
		private EventHandler<nnlvb<nmnsq<ghgjg, ntvjs>>> funjh;
		private EventHandler<nnlvb<nmnsq<ghgjg, ntvjs>>> evpqj;
		private EventHandler<zfupr<ntvjs>> anbvw;
		private EventHandler<nnlvb<nmnsq<ntvjs, bool>>> sumdm;
		private EventHandler<nnlvb<nmnsq<ntvjs, bool>>> ygbtb;
		private EventHandler<zfupr<ntvjs>> owpep;
		private EventHandler<nnlvb<ntvjs>> otspa;
		private EventHandler<nnlvb<ntvjs>> ecbyc;
		private EventHandler<zfupr<nmnsq<string, ntvjs>>> hjqil;
		private EventHandler<nnlvb<nmnsq<string, ntvjs>>> ucvxa;
		private EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> eargl;
		private EventHandler<zfupr<ntvjs>> ygcbt;
		private EventHandler<nnlvb<nmnsq<ntvjs, ghgjg>>> tkubx;
		private EventHandler<nnlvb<nmnsq<ntvjs, ghgjg>>> evkda;
		private EventHandler<zfupr<nmnsq<ntvjs, ntvjs>>> ullxz;
		private EventHandler<nnlvb<sghhr<ghgjg, ntvjs, ntvjs>>> ptjbl;
		private EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> vyfem;
		private EventHandler<zfupr<nmnsq<ntvjs, ntvjs>>> fryck;
		private EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> divgn;
		private EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> twjlt;
		private EventHandler<zfupr<ntvjs>> tmsch;
		private EventHandler<nnlvb<ntvjs>> papaf;
		private EventHandler<nnlvb<ntvjs>> qezkx;
		private EventHandler<zfupr<nmnsq<ntvjs, NodeContent>>> sceym;
		private EventHandler<nnlvb<nmnsq<ntvjs, NodeContent>>> vezld;
		private EventHandler<nnlvb<ntvjs>> mjckr;
		private EventHandler<zfupr<nmnsq<ntvjs, NodeAttributes>>> ngvqi;
		private EventHandler<nnlvb<nmnsq<ntvjs, NodeAttributes>>> oatid;
		private EventHandler<nnlvb<ntvjs>> elrys;
		private EventHandler<zfupr<nmnsq<ntvjs, string>>> mvzur;
		private EventHandler<nnlvb<sghhr<ntvjs, string, object>>> rghpq;
		private EventHandler<nnlvb<sghhr<ntvjs, string, object>>> nevvz;
		private EventHandler<zfupr<sghhr<ntvjs, string, object>>> hcltm;
		private EventHandler<nnlvb<sghhr<ntvjs, string, object>>> plyja;
		private EventHandler<nnlvb<nmnsq<ntvjs, string>>> vdson;
		private EventHandler<zfupr<nmnsq<ntvjs, NodeTimeInfo>>> erctc;
		private EventHandler<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>> ozvki;
		private EventHandler<nnlvb<ntvjs>> wrttg;
		private EventHandler<zfupr<ntvjs>> wqsob;
		private EventHandler<nnlvb<nmnsq<ntvjs, long>>> mnxek;
		private EventHandler<nnlvb<nmnsq<ntvjs, long>>> bwmkn;
		private EventHandler<zfupr<ntvjs>> wgtuu;
		private EventHandler<nnlvb<nmnsq<ntvjs, NodeAttributes>>> xlnon;
		private EventHandler<nnlvb<nmnsq<ntvjs, NodeAttributes>>> wofty;
		private EventHandler<zfupr<ntvjs>> wtvnp;
		private EventHandler<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>> vepts;
		private EventHandler<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>> divlj;
		private EventHandler<zfupr<ntvjs>> wppzu;
		private EventHandler<nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>> etdfa;
		private EventHandler<nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>> zmgsb;
		private EventHandler<zfupr<nmnsq<ntvjs, NodeContentParameters>>> wolte;
		private EventHandler<nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>> plgmu;
		private EventHandler<nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>> csdax;
		private object xnevp;
		private string fvtge;

		protected twsmp(string p0, nwwgf p1, params ntvjs[] p2)
		{
			// The null check must come first, because calling Equals on a null p0 would throw
			// NullReferenceException instead of this ArgumentNullException.
			if (p0 == null) throw new ArgumentNullException("protocolName");
			if (p0.Equals(String.Empty)) throw new ArgumentException("protocolName");
			// A null options argument is replaced by a fresh nwwgf, so eidky is never null and the
			// reads of hwvmv and ovbui below are valid.
			eidky = p1 ?? new nwwgf();
			celuh = p0;
			// The prefix is the protocol name plus a colon; for protocol "mem" wlozy becomes
			// "mem:", which both gdgrv and Equals use.
			wlozy = celuh + ":";
			fnumq = false;
			hcsxs = false;
			cltjc = false;
			qstvk();
			oblqt();
			joghl();
			qiyja();
			// The chained constructors pass an empty array, which gives an empty list; zgddb stays
			// null only when a caller passes null explicitly for the params argument.
			if (p2 != null)
			{
				zgddb = new List<ntvjs>();
				zgddb.AddRange(p2);
			}
			bxhfw = new elgkr();
			rapij = new iufds();
			rapij.dmmdc(new gjscr(ymfck));
			// Which callback the kgbsq instance gets, mlufj or yfbgt, is chosen once here from the
			// hwvmv option and cannot change for this instance, since wkzmp is readonly.
			wkzmp = eidky.hwvmv ? new kgbsq<ghgjg, bool>(mlufj) : new kgbsq<ghgjg, bool>(yfbgt);
			// A null ovbui in the options falls back to a new yjwvs, so bxdap starts out non-null.
			bxdap = eidky.ovbui ?? new yjwvs();
			// Called last, after every field above has been assigned, so egyod runs against a
			// fully set instance.
			egyod(this, false);
		}

		protected twsmp(string p0, params ntvjs[] p1)
			: this(p0, null, p1)
		{
		}

		protected twsmp(string p0)
			: this(p0, null, new ntvjs[0])
		{
		}

		protected twsmp(string p0, nwwgf p1)
			: this(p0, p1, new ntvjs[0])
		{
		}

		/// <summary>
		/// Virtual, so a derived provider can replace the prefix-based value; by default it is
		/// wlozy converted with an explicit cast to ghgjg.
		/// </summary>
		public virtual ghgjg gdgrv
		{
			get
			{
				return (ghgjg)wlozy;
			}
		}

		public nwwgf qhvak
		{
			get
			{
				return eidky;
			}
		}

		/// <summary>
		/// Only this class can assign it; it stays null until some member sets it.
		/// </summary>
		public lynia gdmhz
		{
			get { return zbxzp; }
			private set { zbxzp = value; }
		}

		public elgkr rjbpl
		{
			get
			{
				return bxhfw;
			}
		}

		/// <summary>
		/// Two distinct instances count as equal when their prefixes match. string.Equals is
		/// ordinal and case-sensitive, so "mem:" and "MEM:" are not equal.
		/// </summary>
		public bool Equals(twsmp other)
		{
			if (ReferenceEquals(other, null)) return false;
			if (ReferenceEquals(this, other)) return true;
			return wlozy.Equals(other.wlozy);
		}

		/// <summary>
		/// Lock-free subscribe: it reads the field, builds the combined delegate and publishes it
		/// only if the field still holds the value it read. If another thread changed the field
		/// first, CompareExchange returns that newer value and the loop retries with it, so no
		/// handler is lost. Combining with a null value leaves the list unchanged.
		/// </summary>
		private static void AddHandler<TArgs>(ref EventHandler<TArgs> field, EventHandler<TArgs> value)
		{
			EventHandler<TArgs> current = field;
			EventHandler<TArgs> previous;
			do
			{
				previous = current;
				EventHandler<TArgs> combined = (EventHandler<TArgs>)Delegate.Combine(previous, value);
				current = Interlocked.CompareExchange(ref field, combined, previous);
			}
			while (!ReferenceEquals(current, previous));
		}

		/// <summary>
		/// Same retry loop as AddHandler, using Delegate.Remove. Removing a handler that is not
		/// subscribed leaves the field unchanged, and removing the only handler sets the field back
		/// to null.
		/// </summary>
		private static void RemoveHandler<TArgs>(ref EventHandler<TArgs> field, EventHandler<TArgs> value)
		{
			EventHandler<TArgs> current = field;
			EventHandler<TArgs> previous;
			do
			{
				previous = current;
				EventHandler<TArgs> reduced = (EventHandler<TArgs>)Delegate.Remove(previous, value);
				current = Interlocked.CompareExchange(ref field, reduced, previous);
			}
			while (!ReferenceEquals(current, previous));
		}

		/// <summary>
		/// All the events follow this pattern: add and remove go through the CompareExchange
		/// helpers, so concurrent subscribe and unsubscribe calls on the same event do not
		/// overwrite each other.
		/// </summary>
		public event EventHandler<zfupr<object>> fplhl
		{
			add { AddHandler(ref lxzsm, value); }
			remove { RemoveHandler(ref lxzsm, value); }
		}

		public event EventHandler<nnlvb<nvojl>> kyylj
		{
			add { AddHandler(ref wyauq, value); }
			remove { RemoveHandler(ref wyauq, value); }
		}

		public event EventHandler<nnlvb<nvojl>> llwvv
		{
			add { AddHandler(ref lgwtx, value); }
			remove { RemoveHandler(ref lgwtx, value); }
		}

		public event EventHandler<zfupr<IEnumerable<ghgjg>>> bfuoi
		{
			add { AddHandler(ref poamh, value); }
			remove { RemoveHandler(ref poamh, value); }
		}

		public event EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>> oullw
		{
			add { AddHandler(ref idblh, value); }
			remove { RemoveHandler(ref idblh, value); }
		}

		public event EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>> ohbxs
		{
			add { AddHandler(ref ilkhc, value); }
			remove { RemoveHandler(ref ilkhc, value); }
		}

		public event EventHandler<zfupr<ghgjg>> pvbcf
		{
			add { AddHandler(ref abofu, value); }
			remove { RemoveHandler(ref abofu, value); }
		}

		public event EventHandler<nnlvb<nmnsq<ghgjg, ntvjs>>> tvbft
		{
			add { AddHandler(ref funjh, value); }
			remove { RemoveHandler(ref funjh, value); }
		}

		public event EventHandler<nnlvb<nmnsq<ghgjg, ntvjs>>> vueqz
		{
			add { AddHandler(ref evpqj, value); }
			remove { RemoveHandler(ref evpqj, value); }
		}
	}
}
