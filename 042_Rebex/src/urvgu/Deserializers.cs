/*
 * Deserializes XML into objects through 33 sdsrg<T> subclasses, each bound to one target type and
 * built on the same pattern. A static method asks uzvoq for an instance under a string key and
 * creates and registers one with uzvoq.cgonb when none comes back. The constructor gives every
 * instance its own dzjiu from dzjiu.mnxix(null). fmcgx walks an XmlReader, calling the base-class
 * members iykoj, aiivm, spnkj and lvhds around a do-while loop, and hands each element or
 * attribute node, with the target object, to that dzjiu. Only wtgib differs: it reads "Members"
 * and "Owners" elements into fqgre arrays built by a prsbk and sends all other nodes to the dzjiu.
 */
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using ews = Rebex.Ews;

namespace urvgu {
	#pragma warning disable 1591 // Missing XML comment

	/// <summary>
	/// Fills an nunts from XML with no per-name handling of its own: every element or attribute
	/// node it meets is passed to the shared default deserializer.
	/// </summary>
	internal class zpazs : sdsrg<nunts> {
		/// <summary>
		/// Created once in the constructor and reused by every fmcgx call on this instance, so
		/// whatever state the dzjiu holds is shared across those calls.
		/// </summary>
		dzjiu defaultDeserializer;
		/// <summary>
		/// Returns the instance uzvoq.rdyby finds for p0, or builds and registers a new one when
		/// the lookup yields null.
		/// </summary>
		public static zpazs xxkrb(string p0)
		{
			zpazs a=uzvoq.rdyby<zpazs>(p0);
			// A null result is the only case that creates an instance; any non-null result is
			// returned as is, without checking its key.
			if (a==null)
			{
				a=new zpazs(p0);
				// The new instance is passed to uzvoq.cgonb before it is returned, so the caller
				// gets the same object that was registered.
				uzvoq.cgonb(a);
			}
			return a;
		}
		/// <summary>
		/// p0 goes unchanged to the sdsrg base constructor; the factory above uses the same string
		/// as its lookup key.
		/// </summary>
		public zpazs(string p0) : base(p0)
		{
			// mnxix is called with null; the resulting dzjiu does all of this class's per-node
			// work.
			defaultDeserializer=dzjiu.mnxix(null);
		}

		/// <summary>
		/// Reads from p0 into p1, which must already exist: the method fills the given object and
		/// returns nothing.
		/// </summary>
		public override void fmcgx(XmlReader p0, nunts p1)
		{
			// A preliminary aiivm call runs only when iykoj reports true for the reader's starting
			// position, before any node is examined.
			if (iykoj(p0)) aiivm(p0);
			// A do-while runs the body once before lvhds is consulted, so the node the reader is
			// on at entry is always checked.
			do {
				// Only element and attribute nodes are delegated; text, whitespace, end tags and
				// other node types pass through the loop untouched.
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					// The node's local name is read but takes no part in the choice: every element
					// or attribute goes to the same dzjiu with the same target p1.
					defaultDeserializer.fmcgx(p0, p1);
				}
				// spnkj is re-read on every pass, so aiivm may run after some nodes and not
				// others, depending on state that can change during the loop.
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same lookup, construction and loop as zpazs, with ucgoe as the target; all element and
	/// attribute nodes go to its default deserializer.
	/// </summary>
	internal class aurku : sdsrg<ucgoe> {
		dzjiu defaultDeserializer;
		public static aurku gtfkf(string p0)
		{
			aurku a=uzvoq.rdyby<aurku>(p0);
			if (a==null)
			{
				a=new aurku(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public aurku(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, ucgoe p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for qcfpz targets: a cached instance per key from uzvoq and a loop that
	/// delegates every element or attribute node.
	/// </summary>
	internal class cttmq : sdsrg<qcfpz> {
		dzjiu defaultDeserializer;
		public static cttmq cwmgx(string p0)
		{
			cttmq a=uzvoq.rdyby<cttmq>(p0);
			if (a==null)
			{
				a=new cttmq(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public cttmq(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, qcfpz p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for zeezy targets, with no names handled locally; any change to the shared loop
	/// must be repeated in every sibling class.
	/// </summary>
	internal class kpzau : sdsrg<zeezy> {
		dzjiu defaultDeserializer;
		public static kpzau ylrja(string p0)
		{
			kpzau a=uzvoq.rdyby<kpzau>(p0);
			if (a==null)
			{
				a=new kpzau(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public kpzau(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, zeezy p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for lcval targets; the do-while checks the first node even if lvhds would
	/// report false at once.
	/// </summary>
	internal class mvrlm : sdsrg<lcval> {
		dzjiu defaultDeserializer;
		public static mvrlm qtjqs(string p0)
		{
			mvrlm a=uzvoq.rdyby<mvrlm>(p0);
			if (a==null)
			{
				a=new mvrlm(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public mvrlm(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, lcval p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for gsssp targets: instance cached by key, one dzjiu per instance, all element
	/// and attribute nodes delegated.
	/// </summary>
	internal class ttefr : sdsrg<gsssp> {
		dzjiu defaultDeserializer;
		public static ttefr owuww(string p0)
		{
			ttefr a=uzvoq.rdyby<ttefr>(p0);
			if (a==null)
			{
				a=new ttefr(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public ttefr(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, gsssp p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for vxwyr targets; only element and attribute nodes reach the default
	/// deserializer.
	/// </summary>
	internal class jquvx : sdsrg<vxwyr> {
		dzjiu defaultDeserializer;
		public static jquvx opxgj(string p0)
		{
			jquvx a=uzvoq.rdyby<jquvx>(p0);
			if (a==null)
			{
				a=new jquvx(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public jquvx(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, vxwyr p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for tquup targets; the factory creates a new instance only when uzvoq.rdyby
	/// returns null.
	/// </summary>
	internal class mxyvt : sdsrg<tquup> {
		dzjiu defaultDeserializer;
		public static mxyvt ktyiu(string p0)
		{
			mxyvt a=uzvoq.rdyby<mxyvt>(p0);
			if (a==null)
			{
				a=new mxyvt(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public mxyvt(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, tquup p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for msyvc targets, filling the passed object in place rather than returning a
	/// new one.
	/// </summary>
	internal class hoxfv : sdsrg<msyvc> {
		dzjiu defaultDeserializer;
		public static hoxfv jaywg(string p0)
		{
			hoxfv a=uzvoq.rdyby<hoxfv>(p0);
			if (a==null)
			{
				a=new hoxfv(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public hoxfv(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, msyvc p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for wwnce targets; the dzjiu is made once per instance from mnxix(null).
	/// </summary>
	internal class wldsw : sdsrg<wwnce> {
		dzjiu defaultDeserializer;
		public static wldsw hfyuf(string p0)
		{
			wldsw a=uzvoq.rdyby<wldsw>(p0);
			if (a==null)
			{
				a=new wldsw(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public wldsw(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, wwnce p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for rxfnt targets; aiivm may run before the loop and after any node, as iykoj
	/// and spnkj decide.
	/// </summary>
	internal class rzdun : sdsrg<rxfnt> {
		dzjiu defaultDeserializer;
		public static rzdun zsxeu(string p0)
		{
			rzdun a=uzvoq.rdyby<rzdun>(p0);
			if (a==null)
			{
				a=new rzdun(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public rzdun(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, rxfnt p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for zxkii targets; the node's local name is not used in the choice of
	/// deserializer.
	/// </summary>
	internal class clqlk : sdsrg<zxkii> {
		dzjiu defaultDeserializer;
		public static clqlk ecjbr(string p0)
		{
			clqlk a=uzvoq.rdyby<clqlk>(p0);
			if (a==null)
			{
				a=new clqlk(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public clqlk(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, zxkii p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for wbveg targets, with every element or attribute node handed to the default
	/// deserializer.
	/// </summary>
	internal class eozzw : sdsrg<wbveg> {
		dzjiu defaultDeserializer;
		public static eozzw kdtxc(string p0)
		{
			eozzw a=uzvoq.rdyby<eozzw>(p0);
			if (a==null)
			{
				a=new eozzw(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public eozzw(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, wbveg p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for tsney targets; lvhds alone decides whether the loop continues.
	/// </summary>
	internal class rtzaq : sdsrg<tsney> {
		dzjiu defaultDeserializer;
		public static rtzaq axvvt(string p0)
		{
			rtzaq a=uzvoq.rdyby<rtzaq>(p0);
			if (a==null)
			{
				a=new rtzaq(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public rtzaq(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, tsney p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for gfwev targets; an instance is registered with uzvoq.cgonb only after being
	/// created.
	/// </summary>
	internal class rhefx : sdsrg<gfwev> {
		dzjiu defaultDeserializer;
		public static rhefx mhcjy(string p0)
		{
			rhefx a=uzvoq.rdyby<rhefx>(p0);
			if (a==null)
			{
				a=new rhefx(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public rhefx(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, gfwev p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for iteym targets; the key p0 is also the argument passed to the base
	/// constructor.
	/// </summary>
	internal class ezhsz : sdsrg<iteym> {
		dzjiu defaultDeserializer;
		public static ezhsz tireo(string p0)
		{
			ezhsz a=uzvoq.rdyby<ezhsz>(p0);
			if (a==null)
			{
				a=new ezhsz(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public ezhsz(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, iteym p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for jmlck targets; text and end-tag nodes are skipped, not delegated.
	/// </summary>
	internal class bprof : sdsrg<jmlck> {
		dzjiu defaultDeserializer;
		public static bprof vayfw(string p0)
		{
			bprof a=uzvoq.rdyby<bprof>(p0);
			if (a==null)
			{
				a=new bprof(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public bprof(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, jmlck p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for yausn targets, sharing one dzjiu across every fmcgx call on the instance.
	/// </summary>
	internal class agdpo : sdsrg<yausn> {
		dzjiu defaultDeserializer;
		public static agdpo ycdpc(string p0)
		{
			agdpo a=uzvoq.rdyby<agdpo>(p0);
			if (a==null)
			{
				a=new agdpo(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public agdpo(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, yausn p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for sximx targets; the first node is examined before any loop condition is
	/// tested.
	/// </summary>
	internal class whvsw : sdsrg<sximx> {
		dzjiu defaultDeserializer;
		public static whvsw ffrjr(string p0)
		{
			whvsw a=uzvoq.rdyby<whvsw>(p0);
			if (a==null)
			{
				a=new whvsw(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public whvsw(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, sximx p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for zdoyv targets; every element or attribute node goes to the dzjiu.
	/// </summary>
	internal class xyybr : sdsrg<zdoyv> {
		dzjiu defaultDeserializer;
		public static xyybr egemd(string p0)
		{
			xyybr a=uzvoq.rdyby<xyybr>(p0);
			if (a==null)
			{
				a=new xyybr(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public xyybr(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, zdoyv p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for kguya targets, with the instance looked up through uzvoq.rdyby under p0.
	/// </summary>
	internal class tzrrs : sdsrg<kguya> {
		dzjiu defaultDeserializer;
		public static tzrrs algvp(string p0)
		{
			tzrrs a=uzvoq.rdyby<tzrrs>(p0);
			if (a==null)
			{
				a=new tzrrs(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public tzrrs(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, kguya p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for ywzbh targets; nothing is handled by name in this class.
	/// </summary>
	internal class gzzlb : sdsrg<ywzbh> {
		dzjiu defaultDeserializer;
		public static gzzlb jprjz(string p0)
		{
			gzzlb a=uzvoq.rdyby<gzzlb>(p0);
			if (a==null)
			{
				a=new gzzlb(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public gzzlb(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, ywzbh p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for xxwzc targets; element and attribute nodes are delegated with p1 as the
	/// target.
	/// </summary>
	internal class iwpeq : sdsrg<xxwzc> {
		dzjiu defaultDeserializer;
		public static iwpeq jjsom(string p0)
		{
			iwpeq a=uzvoq.rdyby<iwpeq>(p0);
			if (a==null)
			{
				a=new iwpeq(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public iwpeq(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, xxwzc p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for xvmko targets; aiivm runs after a node only while spnkj is true.
	/// </summary>
	internal class npgin : sdsrg<xvmko> {
		dzjiu defaultDeserializer;
		public static npgin xlagl(string p0)
		{
			npgin a=uzvoq.rdyby<npgin>(p0);
			if (a==null)
			{
				a=new npgin(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public npgin(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, xvmko p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for rbrpg targets, creating and registering an instance only when none is
	/// found.
	/// </summary>
	internal class dserp : sdsrg<rbrpg> {
		dzjiu defaultDeserializer;
		public static dserp mieik(string p0)
		{
			dserp a=uzvoq.rdyby<dserp>(p0);
			if (a==null)
			{
				a=new dserp(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public dserp(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, rbrpg p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for imvlu targets; the loop ends as soon as lvhds returns false.
	/// </summary>
	internal class shanv : sdsrg<imvlu> {
		dzjiu defaultDeserializer;
		public static shanv tyfvq(string p0)
		{
			shanv a=uzvoq.rdyby<shanv>(p0);
			if (a==null)
			{
				a=new shanv(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public shanv(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, imvlu p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for qfmul targets; all element and attribute work is done by the default
	/// deserializer.
	/// </summary>
	internal class unapp : sdsrg<qfmul> {
		dzjiu defaultDeserializer;
		public static unapp ikrje(string p0)
		{
			unapp a=uzvoq.rdyby<unapp>(p0);
			if (a==null)
			{
				a=new unapp(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public unapp(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, qfmul p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for swexq targets; the dzjiu comes from mnxix(null) in the constructor.
	/// </summary>
	internal class ciukf : sdsrg<swexq> {
		dzjiu defaultDeserializer;
		public static ciukf wcjba(string p0)
		{
			ciukf a=uzvoq.rdyby<ciukf>(p0);
			if (a==null)
			{
				a=new ciukf(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public ciukf(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, swexq p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for iztle targets, filling the passed object in place.
	/// </summary>
	internal class qwxkb : sdsrg<iztle> {
		dzjiu defaultDeserializer;
		public static qwxkb pvoal(string p0)
		{
			qwxkb a=uzvoq.rdyby<qwxkb>(p0);
			if (a==null)
			{
				a=new qwxkb(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public qwxkb(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, iztle p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for lrxua targets; nodes other than elements and attributes are passed over.
	/// </summary>
	internal class cdiyz : sdsrg<lrxua> {
		dzjiu defaultDeserializer;
		public static cdiyz vejhl(string p0)
		{
			cdiyz a=uzvoq.rdyby<cdiyz>(p0);
			if (a==null)
			{
				a=new cdiyz(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public cdiyz(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, lrxua p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for jyxis targets, with one cached instance per key from uzvoq.
	/// </summary>
	internal class hmjfz : sdsrg<jyxis> {
		dzjiu defaultDeserializer;
		public static hmjfz sgkpd(string p0)
		{
			hmjfz a=uzvoq.rdyby<hmjfz>(p0);
			if (a==null)
			{
				a=new hmjfz(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public hmjfz(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, jyxis p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Same pattern for jotem targets; this is the last class that delegates every node without
	/// checking names.
	/// </summary>
	internal class xemyv : sdsrg<jotem> {
		dzjiu defaultDeserializer;
		public static xemyv gcupm(string p0)
		{
			xemyv a=uzvoq.rdyby<xemyv>(p0);
			if (a==null)
			{
				a=new xemyv(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		public xemyv(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, jotem p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;
					defaultDeserializer.fmcgx(p0, p1);
				}
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}

	/// <summary>
	/// Fills a vhlph like its siblings, except that "Members" and "Owners" are read by hand into
	/// fqgre arrays; any other element or attribute still goes to the default deserializer.
	/// </summary>
	internal class wtgib : sdsrg<vhlph> {
		dzjiu defaultDeserializer;
		/// <summary>
		/// Not set by the constructor: it is assigned from prsbk.ymety("IdentityDetails") each time
		/// a matching child is found, so it is unset until the first one.
		/// </summary>
		prsbk identityDeserializer;
		public static wtgib vhnzx(string p0)
		{
			wtgib a=uzvoq.rdyby<wtgib>(p0);
			if (a==null)
			{
				a=new wtgib(p0);
				uzvoq.cgonb(a);
			}
			return a;
		}
		/// <summary>
		/// Only the default deserializer is created here; the identity deserializer is obtained
		/// while reading.
		/// </summary>
		public wtgib(string p0) : base(p0)
		{
			defaultDeserializer=dzjiu.mnxix(null);
		}

		public override void fmcgx(XmlReader p0, vhlph p1)
		{
			if (iykoj(p0)) aiivm(p0);
			do {
				if (p0.NodeType==XmlNodeType.Element || p0.NodeType==XmlNodeType.Attribute)
				{
					var localName=p0.LocalName;

					// Matching is by exact, case-sensitive local name, so "members" or a prefixed
					// name with another local part falls to the default case.
					switch (localName)
					{
						case "Members":
							// XmlReader.ReadSubtree needs the reader on an element; the returned
							// reader covers only this element and its descendants.
							XmlReader membersReader = p0.ReadSubtree();
							// A new list is made for each "Members" node, so its result never
							// mixes with an earlier one.
							var members = new List<fqgre>();
							// xbrzy drives the walk over the subtree; the loop ends when it
							// returns false.
							while (xbrzy(membersReader))
							{
								// The node type is taken from p0 while the local name comes from
								// membersReader; both must hold for a child to be read as
								// IdentityDetails.
								if (p0.NodeType == XmlNodeType.Element && membersReader.LocalName == "IdentityDetails")
								{
									identityDeserializer=prsbk.ymety("IdentityDetails");
									// kekte reads a further subtree of the current IdentityDetails
									// element and returns one fqgre, added in document order; two
									// such children give a two-item list.
									members.Add(identityDeserializer.kekte(membersReader.ReadSubtree()));
									// qkvzk is called on the outer reader with the same element
									// name after each identity is read.
									qkvzk(p0, "IdentityDetails");
								}
								// Runs on every pass, whether or not the current node was an
								// IdentityDetails element.
								aiivm(membersReader);
							}
							// The array replaces any earlier value: a "Members" with no
							// IdentityDetails children sets zidlt to an empty array, a later
							// "Members" node overwrites the first, and a missing "Members" leaves
							// zidlt as it was.
							p1.zidlt=members.ToArray();
							break;
						// Mirrors the "Members" case but collects into its own list and stores the
						// result in xzsge.
						case "Owners":
							XmlReader ownersReader = p0.ReadSubtree();
							var owners = new List<fqgre>();
							while (xbrzy(ownersReader))
							{
								if (p0.NodeType == XmlNodeType.Element && ownersReader.LocalName == "IdentityDetails")
								{
									identityDeserializer=prsbk.ymety("IdentityDetails");
									owners.Add(identityDeserializer.kekte(ownersReader.ReadSubtree()));
									qkvzk(p0, "IdentityDetails");
								}
								aiivm(ownersReader);
							}
							// As with members, an "Owners" with no IdentityDetails children gives
							// a zero-length array, not null.
							p1.xzsge=owners.ToArray();
							break;
						// Every other element or attribute name, including attributes on the vhlph
						// element itself, goes to the default deserializer with p1 as the target.
						default:
							defaultDeserializer.fmcgx(p0, p1);
							break;
					}
				}
				// Applied after the switch for every node, including the "Members" and "Owners"
				// elements just read by hand.
				if (spnkj) aiivm(p0);
			} while (lvhds(p0));
		}
	}
}
