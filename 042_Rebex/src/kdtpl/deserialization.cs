/*
 * Reads XML into objects through classes derived from yylyf, each overriding zwrmo to walk an
 * XmlReader and fill one target type. Every class has a static factory that first asks odbdk.avrui
 * for an instance by element name; when that returns null, the factory builds one and hands it to
 * odbdk.exfmn. Most classes fill their target by passing each element or attribute node to an
 * inner deserializer, which they obtain from such a factory with a null name. The calls therefore
 * nest, for example qtjmf to lpktj to iqvsv to ymwye.uilow. Two classes send NewBodyContent
 * elements to lesgn, and txxhh and tctcw read leaf values themselves.
 */
using System;

namespace kdtpl
{
	internal class ssvpp : yylyf<xmlfu>
	{
		/// <summary>
		/// Set once in the constructor and used by every zwrmo call on this instance; uilow
		/// receives each element or attribute node together with the target object.
		/// </summary>
		private ymwye innerDeserializer;

		/// <summary>
		/// Returns whatever odbdk.avrui finds for p0; only when that is null is a new instance
		/// built, passed to odbdk.exfmn, and then returned.
		/// </summary>
		public static ssvpp ylvkb(string p0)
		{
			ssvpp deserializer = odbdk.avrui<ssvpp>(p0);
			if (deserializer == null)
			{
				deserializer = new ssvpp(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public ssvpp(string elementName) : base(elementName)
		{
			// The inner ymwye is requested with a null element name, not with this instance's
			// name.
			this.innerDeserializer = ymwye.tvqzd(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, xmlfu p1)
		{
			// When nsrgi reports true, gynos acts on the reader before any node is dispatched.
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				// Only element and attribute nodes reach the inner deserializer; text, whitespace
				// and end tags go straight to the owbsg check. NodeType is Attribute only while
				// the reader sits on an attribute, for example after MoveToAttribute.
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					this.innerDeserializer.uilow(p0, p1);
				}
				// The owbsg check runs on every pass after dispatch, and kyrlt decides whether the
				// loop continues; as a do-while, the body runs at least once even if kyrlt would
				// return false at once.
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class iqvsv : yylyf<miqcu>
	{
		/// <summary>
		/// Same pattern as ssvpp with a miqcu target; lpktj sends this class every node it does not
		/// handle itself.
		/// </summary>
		private ymwye innerDeserializer;

		public static iqvsv uczyt(string p0)
		{
			iqvsv deserializer = odbdk.avrui<iqvsv>(p0);
			if (deserializer == null)
			{
				deserializer = new iqvsv(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public iqvsv(string elementName) : base(elementName)
		{
			this.innerDeserializer = ymwye.tvqzd(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, miqcu p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					this.innerDeserializer.uilow(p0, p1);
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class lpktj : yylyf<etcvw>
	{
		/// <summary>
		/// Receives every element or attribute other than NewBodyContent, with the same etcvw
		/// target passed on as the miqcu that iqvsv expects.
		/// </summary>
		private iqvsv innerDeserializer;

		/// <summary>
		/// Replaced with a fresh lesgn.xrdxm result each time a NewBodyContent element is seen, so
		/// only the latest one is kept.
		/// </summary>
		private lesgn bodyContentDeserializer;

		public static lpktj omzqo(string p0)
		{
			lpktj deserializer = odbdk.avrui<lpktj>(p0);
			if (deserializer == null)
			{
				deserializer = new lpktj(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public lpktj(string elementName) : base(elementName)
		{
			// Delegates to iqvsv rather than to ymwye, so one extra level of nesting sits between
			// this class and ymwye.uilow.
			this.innerDeserializer = iqvsv.uczyt(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, etcvw p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					// The match is on LocalName only, so a NewBodyContent element with any prefix
					// or namespace takes this branch.
					if (p0.LocalName == "NewBodyContent")
					{
						this.bodyContentDeserializer = lesgn.xrdxm("NewBodyContent");
						// ReadSubtree gives bslip a reader limited to this element and its
						// descendants, and bslip's result becomes ekrmo; ryhfi is called on p0
						// only after bslip returns.
						p1.ekrmo = this.bodyContentDeserializer.bslip(p0.ReadSubtree());
						this.ryhfi(p0, "NewBodyContent");
					}
					else
					{
						// Any other node, attributes included, goes to iqvsv.zwrmo, which runs its
						// own do-while loop over the same reader from this position.
						this.innerDeserializer.zwrmo(p0, p1);
					}
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class qtjmf : yylyf<uhisk>
	{
		/// <summary>
		/// Because this calls into lpktj, a NewBodyContent element met here is still sent to lesgn,
		/// and other nodes continue down to iqvsv and then ymwye.
		/// </summary>
		private lpktj innerDeserializer;

		public static qtjmf luhpw(string p0)
		{
			qtjmf deserializer = odbdk.avrui<qtjmf>(p0);
			if (deserializer == null)
			{
				deserializer = new qtjmf(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public qtjmf(string elementName) : base(elementName)
		{
			this.innerDeserializer = lpktj.omzqo(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, uhisk p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					this.innerDeserializer.zwrmo(p0, p1);
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class mnmrf : yylyf<erjmt>
	{
		/// <summary>
		/// As in qtjmf, the erjmt target is passed to lpktj unchanged.
		/// </summary>
		private lpktj innerDeserializer;

		public static mnmrf rwcne(string p0)
		{
			mnmrf deserializer = odbdk.avrui<mnmrf>(p0);
			if (deserializer == null)
			{
				deserializer = new mnmrf(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public mnmrf(string elementName) : base(elementName)
		{
			this.innerDeserializer = lpktj.omzqo(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, erjmt p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					this.innerDeserializer.zwrmo(p0, p1);
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class xlcla : yylyf<nnygu>
	{
		/// <summary>
		/// As in qtjmf, the nnygu target is passed to lpktj unchanged.
		/// </summary>
		private lpktj innerDeserializer;

		public static xlcla ycxsy(string p0)
		{
			xlcla deserializer = odbdk.avrui<xlcla>(p0);
			if (deserializer == null)
			{
				deserializer = new xlcla(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public xlcla(string elementName) : base(elementName)
		{
			this.innerDeserializer = lpktj.omzqo(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, nnygu p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					this.innerDeserializer.zwrmo(p0, p1);
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class vyrwv : yylyf<vnqvz>
	{
		/// <summary>
		/// As in qtjmf, the vnqvz target is passed to lpktj unchanged.
		/// </summary>
		private lpktj innerDeserializer;

		public static vyrwv aelir(string p0)
		{
			vyrwv deserializer = odbdk.avrui<vyrwv>(p0);
			if (deserializer == null)
			{
				deserializer = new vyrwv(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public vyrwv(string elementName) : base(elementName)
		{
			this.innerDeserializer = lpktj.omzqo(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, vnqvz p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					this.innerDeserializer.zwrmo(p0, p1);
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class ckzjg : yylyf<uexpp>
	{
		/// <summary>
		/// Delegates through mkbko.zwrmo rather than uilow, so the inner object's own zwrmo handles
		/// each node it is given.
		/// </summary>
		private mkbko innerDeserializer;

		public static ckzjg wfelr(string p0)
		{
			ckzjg deserializer = odbdk.avrui<ckzjg>(p0);
			if (deserializer == null)
			{
				deserializer = new ckzjg(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public ckzjg(string elementName) : base(elementName)
		{
			this.innerDeserializer = mkbko.rvjdb(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, uexpp p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					this.innerDeserializer.zwrmo(p0, p1);
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class bnufg : yylyf<gnxnr>
	{
		/// <summary>
		/// Same pattern as ssvpp for a gnxnr target; pfdkf sends it every node other than
		/// NewBodyContent.
		/// </summary>
		private ymwye innerDeserializer;

		public static bnufg okhlb(string p0)
		{
			bnufg deserializer = odbdk.avrui<bnufg>(p0);
			if (deserializer == null)
			{
				deserializer = new bnufg(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public bnufg(string elementName) : base(elementName)
		{
			this.innerDeserializer = ymwye.tvqzd(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, gnxnr p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					this.innerDeserializer.uilow(p0, p1);
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class pfdkf : yylyf<fkfjh>
	{
		private bnufg innerDeserializer;

		private lesgn bodyContentDeserializer;

		public static pfdkf lkpfx(string p0)
		{
			pfdkf deserializer = odbdk.avrui<pfdkf>(p0);
			if (deserializer == null)
			{
				deserializer = new pfdkf(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public pfdkf(string elementName) : base(elementName)
		{
			this.innerDeserializer = bnufg.okhlb(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, fkfjh p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					if (p0.LocalName == "NewBodyContent")
					{
						this.bodyContentDeserializer = lesgn.xrdxm("NewBodyContent");
						// Mirrors lpktj, except that the body content result lands in bjunj and
						// other nodes go to bnufg.
						p1.bjunj = this.bodyContentDeserializer.bslip(p0.ReadSubtree());
						this.ryhfi(p0, "NewBodyContent");
					}
					else
					{
						this.innerDeserializer.zwrmo(p0, p1);
					}
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class nkrxp : yylyf<zmjum>
	{
		/// <summary>
		/// Same pattern as ssvpp, for a zmjum target.
		/// </summary>
		private ymwye innerDeserializer;

		public static nkrxp yqnbe(string p0)
		{
			nkrxp deserializer = odbdk.avrui<nkrxp>(p0);
			if (deserializer == null)
			{
				deserializer = new nkrxp(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public nkrxp(string elementName) : base(elementName)
		{
			this.innerDeserializer = ymwye.tvqzd(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, zmjum p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					this.innerDeserializer.uilow(p0, p1);
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class qxero : yylyf<rzkzq>
	{
		/// <summary>
		/// Same pattern as ssvpp, for an rzkzq target.
		/// </summary>
		private ymwye innerDeserializer;

		public static qxero zrnjd(string p0)
		{
			qxero deserializer = odbdk.avrui<qxero>(p0);
			if (deserializer == null)
			{
				deserializer = new qxero(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public qxero(string elementName) : base(elementName)
		{
			this.innerDeserializer = ymwye.tvqzd(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, rzkzq p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					this.innerDeserializer.uilow(p0, p1);
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class nyhqn : yylyf<jtbca>
	{
		/// <summary>
		/// Like ckzjg, this delegates through mkbko, here for a jtbca target.
		/// </summary>
		private mkbko innerDeserializer;

		public static nyhqn gbixp(string p0)
		{
			nyhqn deserializer = odbdk.avrui<nyhqn>(p0);
			if (deserializer == null)
			{
				deserializer = new nyhqn(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public nyhqn(string elementName) : base(elementName)
		{
			this.innerDeserializer = mkbko.rvjdb(null);
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, jtbca p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					this.innerDeserializer.zwrmo(p0, p1);
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class txxhh : yylyf<oocoe>
	{
		public static txxhh jucfe(string p0)
		{
			txxhh deserializer = odbdk.avrui<txxhh>(p0);
			if (deserializer == null)
			{
				deserializer = new txxhh(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		/// <summary>
		/// Keeps no inner deserializer, because zwrmo reads every known child element itself.
		/// </summary>
		public txxhh(string elementName) : base(elementName)
		{
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, oocoe p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					string localName = p0.LocalName;
					// Element names outside the seven cases are ignored, and the match is
					// case-sensitive, so a lower-case read element sets nothing.
					switch (localName)
					{
					case "CreateAssociated":
						// A self-closing element such as <Delete/> leaves its field untouched;
						// otherwise Read moves onto the child text node, whose Value is then
						// parsed.
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							// Convert.ToBoolean accepts true or false in any letter case, with
							// surrounding whitespace; text such as 1 throws FormatException.
							p1.ssuac = Convert.ToBoolean(p0.Value);
						}
						break;
					case "CreateContents":
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							p1.fgerh = Convert.ToBoolean(p0.Value);
						}
						break;
					case "CreateHierarchy":
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							p1.dlbwc = Convert.ToBoolean(p0.Value);
						}
						break;
					case "Delete":
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							p1.hdjyr = Convert.ToBoolean(p0.Value);
						}
						break;
					case "Modify":
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							p1.ngkrl = Convert.ToBoolean(p0.Value);
						}
						break;
					case "Read":
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							p1.fzzec = Convert.ToBoolean(p0.Value);
						}
						break;
					case "ViewPrivateItems":
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							p1.roirt = Convert.ToBoolean(p0.Value);
							// Only ViewPrivateItems has a companion flag: xhahl becomes true
							// whenever a value was read, so a parsed false still leaves xhahl
							// true.
							p1.xhahl = true;
						}
						break;
					}
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}

	internal class tctcw : yylyf<pmahk>
	{
		public static tctcw jdudb(string p0)
		{
			tctcw deserializer = odbdk.avrui<tctcw>(p0);
			if (deserializer == null)
			{
				deserializer = new tctcw(p0);
				odbdk.exfmn(deserializer);
			}
			return deserializer;
		}

		public tctcw(string elementName) : base(elementName)
		{
		}

		public override void zwrmo(global::System.Xml.XmlReader p0, pmahk p1)
		{
			if (nsrgi(p0))
			{
				gynos(p0);
			}
			do
			{
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					string localName = p0.LocalName;
					// As in txxhh, names that are not listed fall through without any read.
					switch (localName)
					{
					case "FlagStatus":
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							// The FlagStatus text is converted by ohbok.fypns, and no presence
							// flag is set for it, unlike the three dates.
							p1.hpkca = ohbok.fypns(p0.Value);
						}
						break;
					case "StartDate":
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							// XmlConvert.ToDateTime parses with the xs:dateTime rules. An ISO value
							// like "2020-05-01T10:00:00Z" keeps its UTC kind, and
							// unparsable text throws FormatException.
							p1.bfesf = global::System.Xml.XmlConvert.ToDateTime(p0.Value,
								global::System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							// hqdjp is set only after parsing succeeds, so a FormatException
							// leaves it as it was.
							p1.hqdjp = true;
						}
						break;
					case "DueDate":
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							p1.wzdkb = global::System.Xml.XmlConvert.ToDateTime(p0.Value,
								global::System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							// DueDate follows the StartDate rules, with iapop marking that wzdkb
							// was read.
							p1.iapop = true;
						}
						break;
					case "CompleteDate":
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							p1.tuhzv = global::System.Xml.XmlConvert.ToDateTime(p0.Value,
								global::System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							// CompleteDate works the same way: tuhzv gets the value and glvrf
							// records its presence, while an empty <CompleteDate/> sets neither.
							p1.glvrf = true;
						}
						break;
					}
				}
				if (this.owbsg)
				{
					gynos(p0);
				}
			}
			while (kyrlt(p0));
		}
	}
}
