/*
 * Parses an XML search restriction into a tree of typed objects. qoozu reads the top-level
 * restriction and sends each recognised operator element, chosen by local name, to its own reader.
 * That reader fills one node and returns it through vccpr on a subtree reader. Logical operators
 * recurse: Not (sdtrp) holds one child, while And (jdcat) goes through iwykd to gather many
 * children into an array. The comparison readers share zembq to read a field path plus a
 * FieldURIOrConstant operand. Every reader comes from a static factory that looks the instance up
 * in nddso by name and creates and registers one when none is found.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Reads a restriction element whose child operator becomes the efcii target's yxaoz value. If
	/// several operator children appear, each assignment replaces the previous one, so the last one
	/// read wins.
	/// </summary>
	internal class qoozu: alvodor.loqhh<alvodor.efcii>
	{
		private alvodor.sgmhg unknownReader;
		/// <summary>
		/// The per-operator fields are reassigned from their factories each time the matching
		/// element is met, so they only hold the last instance fetched.
		/// </summary>
		private alvodor.mxbwa orReader;
		private alvodor.jdcat andReader;
		private alvodor.ytshg containsReader;
		private alvodor.tjtpp excludesReader;
		private alvodor.qvmvu existsReader;
		private alvodor.rbbxy isEqualToReader;
		private alvodor.icwpu isGreaterThanReader;
		private alvodor.bxkda isGreaterThanOrEqualToReader;
		private alvodor.chjyd isLessThanReader;
		private alvodor.audvw isLessThanOrEqualToReader;
		private alvodor.nwraw isNotEqualToReader;
		private alvodor.sdtrp notReader;
		/// <summary>
		/// Asks nddso.peips for an instance under name. Only when that returns null is a new one
		/// built and handed to nddso.qovip. The same factory shape is used by every reader class in
		/// this file.
		/// </summary>
		public static alvodor.qoozu kcirc(string name)
		{
			alvodor.qoozu instance = alvodor.nddso.peips<alvodor.qoozu>(name);
			if (instance == null)
			{
				instance = new alvodor.qoozu(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public qoozu(string name)
			: base(name)
		{
		}
		/// <summary>
		/// Walks the restriction's nodes. Nodes that are neither elements nor attributes, and
		/// elements whose names are not in the switch, pass through without touching target,
		/// because this switch has no default case.
		/// </summary>
		public override void uyzam(System.Xml.XmlReader reader, alvodor.efcii target)
		{
			// This is the prologue shared by every reader here: when qqgqu reports true for the
			// starting position, uzcoh is called once before the loop begins.
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				// The switch is keyed on LocalName, so a namespace prefix does not change which
				// operator matches.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Or":
						// Each case follows one pattern. It fetches the operator's reader by
						// element name, then parses only this element through ReadSubtree so the
						// child reader cannot run past its end. It stores the result and finally
						// calls uugem with the same name. Adding an operator means repeating all
						// three steps with matching names.
						orReader = alvodor.mxbwa.azenf("Or");
						target.yxaoz = orReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Or");
						break;
					case "And":
						andReader = alvodor.jdcat.zvdkq("And");
						target.yxaoz = andReader.vccpr(reader.ReadSubtree());
						uugem(reader, "And");
						break;
					case "Contains":
						containsReader = alvodor.ytshg.lejcb("Contains");
						target.yxaoz = containsReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Contains");
						break;
					case "Excludes":
						excludesReader = alvodor.tjtpp.hcuwi("Excludes");
						target.yxaoz = excludesReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Excludes");
						break;
					case "Exists":
						existsReader = alvodor.qvmvu.vtepq("Exists");
						target.yxaoz = existsReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Exists");
						break;
					case "IsEqualTo":
						isEqualToReader = alvodor.rbbxy.vgivb("IsEqualTo");
						target.yxaoz = isEqualToReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsEqualTo");
						break;
					case "IsGreaterThan":
						isGreaterThanReader = alvodor.icwpu.lsxlp("IsGreaterThan");
						target.yxaoz = isGreaterThanReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsGreaterThan");
						break;
					case "IsGreaterThanOrEqualTo":
						isGreaterThanOrEqualToReader = alvodor.bxkda.ztjas("IsGreaterThanOrEqualTo");
						target.yxaoz = isGreaterThanOrEqualToReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsGreaterThanOrEqualTo");
						break;
					case "IsLessThan":
						isLessThanReader = alvodor.chjyd.wsryh("IsLessThan");
						target.yxaoz = isLessThanReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsLessThan");
						break;
					case "IsLessThanOrEqualTo":
						isLessThanOrEqualToReader = alvodor.audvw.hksog("IsLessThanOrEqualTo");
						target.yxaoz = isLessThanOrEqualToReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsLessThanOrEqualTo");
						break;
					case "IsNotEqualTo":
						isNotEqualToReader = alvodor.nwraw.uslkh("IsNotEqualTo");
						target.yxaoz = isNotEqualToReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsNotEqualTo");
						break;
					case "Not":
						// Not is handled by sdtrp, which accepts the same operators again,
						// including Not, so restrictions can nest.
						notReader = alvodor.sdtrp.fwyur("Not");
						target.yxaoz = notReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Not");
						break;
					}
				}
				// ibdvv is a flag from the base reader. When it is set after a node is handled,
				// uzcoh runs before ovvrv decides whether the loop goes on.
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Fallback reader that only advances through its input. qtfyl never reads or writes the hcqsc
	/// target, so any element routed here is skipped and leaves no trace in the result tree.
	/// </summary>
	internal class sgmhg : alvodor.hzbur
	{
		public static alvodor.sgmhg sdhfr(string name)
		{
			alvodor.sgmhg instance = alvodor.nddso.peips<alvodor.sgmhg>(name);
			if (instance == null)
			{
				instance = new alvodor.sgmhg(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public sgmhg(string name)
			: base(name)
		{
		}
		/// <summary>
		/// Runs the shared loop with an empty body, so each node it visits is passed over without
		/// producing output.
		/// </summary>
		public void qtfyl(System.Xml.XmlReader reader, alvodor.hcqsc target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Collects a sequence of operator children into the vyapl target's ayfno array. It is the
	/// multi-child path used by And, whereas qoozu and Not each keep a single child.
	/// </summary>
	internal class iwykd : alvodor.hzbur
	{
		private alvodor.sgmhg unknownReader;
		private alvodor.ytshg containsReader;
		private alvodor.rbbxy isEqualToReader;
		private alvodor.bxkda isGreaterThanOrEqualToReader;
		private alvodor.chjyd isLessThanReader;
		private alvodor.audvw isLessThanOrEqualToReader;
		private alvodor.nwraw isNotEqualToReader;
		private alvodor.sdtrp notReader;
		private alvodor.mxbwa orReader;
		private alvodor.sgmhg searchExpressionReader;
		private alvodor.icwpu isGreaterThanReader;
		private alvodor.tjtpp excludesReader;
		private alvodor.jdcat andReader;
		private alvodor.qvmvu existsReader;
		public static alvodor.iwykd hdymy(string name)
		{
			alvodor.iwykd instance = alvodor.nddso.peips<alvodor.iwykd>(name);
			if (instance == null)
			{
				instance = new alvodor.iwykd(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public iwykd(string name)
			: base(name)
		{
			// Unrecognised elements go to the sgmhg instance registered under a null name, which
			// every reader in this file that has a default case also uses.
			unknownReader = alvodor.sgmhg.sdhfr(null);
		}
		/// <summary>
		/// Starts from a copy of any array already in ayfno and writes a fresh array back at the
		/// end, so repeated calls on the same target append rather than replace. Example: an ayfno
		/// holding two expressions, followed by one IsEqualTo child, ends as a three-element array
		/// in that order.
		/// </summary>
		public void sinzi(System.Xml.XmlReader reader, alvodor.vyapl target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			global::System.Collections.Generic.List<alvodor.hcqsc> expressions;
			// A null ayfno means nothing has been collected yet. The List copy constructor throws
			// on a null source, so an empty list is made instead.
			if (target.ayfno == null)
			{
				expressions = new global::System.Collections.Generic.List<alvodor.hcqsc>();
			}
			else
			{
				expressions = new global::System.Collections.Generic.List<alvodor.hcqsc>(target.ayfno);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// The SearchExpression element itself adds nothing; only the concrete
					// operators add entries.
					case "SearchExpression":
						break;
					case "Contains":
						containsReader = alvodor.ytshg.lejcb("Contains");
						expressions.Add(containsReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "Contains");
						break;
					case "IsEqualTo":
						isEqualToReader = alvodor.rbbxy.vgivb("IsEqualTo");
						expressions.Add(isEqualToReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "IsEqualTo");
						break;
					case "IsGreaterThanOrEqualTo":
						isGreaterThanOrEqualToReader = alvodor.bxkda.ztjas("IsGreaterThanOrEqualTo");
						expressions.Add(isGreaterThanOrEqualToReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "IsGreaterThanOrEqualTo");
						break;
					case "IsLessThan":
						isLessThanReader = alvodor.chjyd.wsryh("IsLessThan");
						expressions.Add(isLessThanReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "IsLessThan");
						break;
					case "IsLessThanOrEqualTo":
						isLessThanOrEqualToReader = alvodor.audvw.hksog("IsLessThanOrEqualTo");
						expressions.Add(isLessThanOrEqualToReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "IsLessThanOrEqualTo");
						break;
					case "IsNotEqualTo":
						isNotEqualToReader = alvodor.nwraw.uslkh("IsNotEqualTo");
						expressions.Add(isNotEqualToReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "IsNotEqualTo");
						break;
					case "Not":
						notReader = alvodor.sdtrp.fwyur("Not");
						expressions.Add(notReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "Not");
						break;
					case "Or":
						orReader = alvodor.mxbwa.azenf("Or");
						expressions.Add(orReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "Or");
						break;
					case "IsGreaterThan":
						isGreaterThanReader = alvodor.icwpu.lsxlp("IsGreaterThan");
						expressions.Add(isGreaterThanReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "IsGreaterThan");
						break;
					case "Excludes":
						excludesReader = alvodor.tjtpp.hcuwi("Excludes");
						expressions.Add(excludesReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "Excludes");
						break;
					case "And":
						andReader = alvodor.jdcat.zvdkq("And");
						expressions.Add(andReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "And");
						break;
					case "Exists":
						existsReader = alvodor.qvmvu.vtepq("Exists");
						expressions.Add(existsReader.vccpr(reader.ReadSubtree()));
						uugem(reader, "Exists");
						break;
					// Unrecognised elements go to the skipping reader with target, so they add
					// nothing to the list.
					default:
						unknownReader.qtfyl(reader, target);
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
			// This is written only after the loop ends, so if an exception leaves the loop, ayfno
			// keeps its earlier contents.
			target.ayfno = expressions.ToArray();
		}
	}

	/// <summary>
	/// Reads an And element by passing each element or attribute node, together with its esfiz
	/// target, to the shared iwykd reader. That reader appends each operator to the target's ayfno
	/// array.
	/// </summary>
	internal class jdcat : alvodor.loqhh<alvodor.esfiz>
	{
		private alvodor.iwykd multipleReader;
		public static alvodor.jdcat zvdkq(string name)
		{
			alvodor.jdcat instance = alvodor.nddso.peips<alvodor.jdcat>(name);
			if (instance == null)
			{
				instance = new alvodor.jdcat(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public jdcat(string name)
			: base(name)
		{
			// The collector is the iwykd instance obtained under a null name, not one made per And
			// reader.
			multipleReader = alvodor.iwykd.hdymy(null);
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.esfiz target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// sinzi runs its own node loop on the same reader, so the nodes it consumes
					// are already past when control returns to this outer loop.
					multipleReader.sinzi(reader, target);
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads a Contains element into a pmacm target. A field path goes into fnqkq and a Constant
	/// into eittu. Two mode settings are each stored alongside a flag.
	/// </summary>
	internal class ytshg : alvodor.loqhh<alvodor.pmacm>
	{
		private alvodor.sgmhg unknownReader;
		private alvodor.dbhcc fieldUriReader;
		private alvodor.tvqub extendedFieldUriReader;
		private alvodor.xpeuc indexedFieldUriReader;
		private alvodor.efrut constantReader;
		public static alvodor.ytshg lejcb(string name)
		{
			alvodor.ytshg instance = alvodor.nddso.peips<alvodor.ytshg>(name);
			if (instance == null)
			{
				instance = new alvodor.ytshg(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public ytshg(string name)
			: base(name)
		{
			unknownReader = alvodor.sgmhg.sdhfr(null);
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.pmacm target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// The three path forms share fnqkq, so a later path element overwrites an
					// earlier one.
					case "FieldURI":
						fieldUriReader = alvodor.dbhcc.sqdbo("FieldURI");
						target.fnqkq = fieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "FieldURI");
						break;
					case "ExtendedFieldURI":
						extendedFieldUriReader = alvodor.tvqub.rzlps("ExtendedFieldURI");
						target.fnqkq = extendedFieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "ExtendedFieldURI");
						break;
					case "IndexedFieldURI":
						indexedFieldUriReader = alvodor.xpeuc.khidr("IndexedFieldURI");
						target.fnqkq = indexedFieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IndexedFieldURI");
						break;
					case "Constant":
						constantReader = alvodor.efrut.oelzs("Constant");
						target.eittu = constantReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Constant");
						break;
					case "ContainmentMode":
					{
						// The current node's text is parsed by xenme.gvnjc. fuqda is set only
						// after parsing returns, so if parsing throws, the flag keeps its earlier
						// value.
						string mode = reader.ReadContentAsString();
						target.nosgt = alvodor.xenme.gvnjc(mode);
						target.fuqda = true;
						break;
					}
					case "ContainmentComparison":
					{
						// Same pattern for the comparison setting: dujaa.rkyml parses the text,
						// and hmetz records that a value was given.
						string comparison = reader.ReadContentAsString();
						target.aawku = alvodor.dujaa.rkyml(comparison);
						target.hmetz = true;
						break;
					}
					default:
						unknownReader.qtfyl(reader, target);
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads a Constant element, keeping the text of a node named Value in xyeab. All other nodes
	/// are ignored, and when Value appears more than once the last one read is kept.
	/// </summary>
	internal class efrut : alvodor.loqhh<alvodor.ucvgh>
	{
		public static alvodor.efrut oelzs(string name)
		{
			alvodor.efrut instance = alvodor.nddso.peips<alvodor.efrut>(name);
			if (instance == null)
			{
				instance = new alvodor.efrut(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public efrut(string name)
			: base(name)
		{
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.ucvgh target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName != null && localName == "Value")
					{
						target.xyeab = reader.ReadContentAsString();
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads a Not element into the azpun target's single hkmfe slot. It accepts the same operators
	/// as the top-level reader, including Not itself, which is what lets negations and groups nest.
	/// </summary>
	internal class sdtrp : alvodor.loqhh<alvodor.azpun>
	{
		private alvodor.sgmhg unknownReader;
		private alvodor.audvw isLessThanOrEqualToReader;
		private alvodor.bxkda isGreaterThanOrEqualToReader;
		private alvodor.jdcat andReader;
		private alvodor.ytshg containsReader;
		private alvodor.tjtpp excludesReader;
		private alvodor.qvmvu existsReader;
		private alvodor.rbbxy isEqualToReader;
		private alvodor.icwpu isGreaterThanReader;
		private alvodor.mxbwa orReader;
		private alvodor.chjyd isLessThanReader;
		private alvodor.sgmhg searchExpressionReader;
		private alvodor.sdtrp notReader;
		private alvodor.nwraw isNotEqualToReader;
		public static alvodor.sdtrp fwyur(string name)
		{
			alvodor.sdtrp instance = alvodor.nddso.peips<alvodor.sdtrp>(name);
			if (instance == null)
			{
				instance = new alvodor.sdtrp(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public sdtrp(string name)
			: base(name)
		{
			unknownReader = alvodor.sgmhg.sdhfr(null);
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.azpun target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// The SearchExpression wrapper is passed over, leaving hkmfe to whichever
					// concrete operator is read.
					case "SearchExpression":
						break;
					case "IsLessThanOrEqualTo":
						isLessThanOrEqualToReader = alvodor.audvw.hksog("IsLessThanOrEqualTo");
						target.hkmfe = isLessThanOrEqualToReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsLessThanOrEqualTo");
						break;
					case "IsGreaterThanOrEqualTo":
						isGreaterThanOrEqualToReader = alvodor.bxkda.ztjas("IsGreaterThanOrEqualTo");
						target.hkmfe = isGreaterThanOrEqualToReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsGreaterThanOrEqualTo");
						break;
					case "And":
						andReader = alvodor.jdcat.zvdkq("And");
						target.hkmfe = andReader.vccpr(reader.ReadSubtree());
						uugem(reader, "And");
						break;
					case "Contains":
						containsReader = alvodor.ytshg.lejcb("Contains");
						target.hkmfe = containsReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Contains");
						break;
					case "Excludes":
						excludesReader = alvodor.tjtpp.hcuwi("Excludes");
						target.hkmfe = excludesReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Excludes");
						break;
					case "Exists":
						existsReader = alvodor.qvmvu.vtepq("Exists");
						target.hkmfe = existsReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Exists");
						break;
					case "IsEqualTo":
						isEqualToReader = alvodor.rbbxy.vgivb("IsEqualTo");
						target.hkmfe = isEqualToReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsEqualTo");
						break;
					case "IsGreaterThan":
						isGreaterThanReader = alvodor.icwpu.lsxlp("IsGreaterThan");
						target.hkmfe = isGreaterThanReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsGreaterThan");
						break;
					case "Or":
						orReader = alvodor.mxbwa.azenf("Or");
						target.hkmfe = orReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Or");
						break;
					case "IsLessThan":
						isLessThanReader = alvodor.chjyd.wsryh("IsLessThan");
						target.hkmfe = isLessThanReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsLessThan");
						break;
					case "Not":
						// A nested Not fetches the instance registered under "Not", which can be
						// this very object. The nested element is still read through its own
						// subtree reader with its own target.
						notReader = alvodor.sdtrp.fwyur("Not");
						target.hkmfe = notReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Not");
						break;
					case "IsNotEqualTo":
						isNotEqualToReader = alvodor.nwraw.uslkh("IsNotEqualTo");
						target.hkmfe = isNotEqualToReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IsNotEqualTo");
						break;
					// Unrecognised elements go to the skipping reader, so hkmfe keeps its previous
					// value.
					default:
						unknownReader.qtfyl(reader, target);
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads an Excludes element into a tyzvv target. One of three field path forms goes into
	/// jaoxe, and a Bitmask, read by tcisx, goes into zocwz.
	/// </summary>
	internal class tjtpp : alvodor.loqhh<alvodor.tyzvv>
	{
		private alvodor.sgmhg unknownReader;
		private alvodor.xpeuc indexedFieldUriReader;
		private alvodor.tvqub extendedFieldUriReader;
		private alvodor.dbhcc fieldUriReader;
		private alvodor.tcisx bitmaskReader;
		public static alvodor.tjtpp hcuwi(string name)
		{
			alvodor.tjtpp instance = alvodor.nddso.peips<alvodor.tjtpp>(name);
			if (instance == null)
			{
				instance = new alvodor.tjtpp(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public tjtpp(string name)
			: base(name)
		{
			unknownReader = alvodor.sgmhg.sdhfr(null);
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.tyzvv target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// The three path forms share jaoxe, so the last one read is kept.
					case "IndexedFieldURI":
						indexedFieldUriReader = alvodor.xpeuc.khidr("IndexedFieldURI");
						target.jaoxe = indexedFieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IndexedFieldURI");
						break;
					case "ExtendedFieldURI":
						extendedFieldUriReader = alvodor.tvqub.rzlps("ExtendedFieldURI");
						target.jaoxe = extendedFieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "ExtendedFieldURI");
						break;
					case "FieldURI":
						fieldUriReader = alvodor.dbhcc.sqdbo("FieldURI");
						target.jaoxe = fieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "FieldURI");
						break;
					case "Bitmask":
						// Bitmask goes through its own reader rather than being read as text here,
						// because its value sits in a nested node named Value.
						bitmaskReader = alvodor.tcisx.sixki("Bitmask");
						target.zocwz = bitmaskReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Bitmask");
						break;
					default:
						unknownReader.qtfyl(reader, target);
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Bitmask counterpart of efrut. It keeps the text of the Value node in rmkyg, with the last
	/// one winning if repeated, and ignores anything else.
	/// </summary>
	internal class tcisx : alvodor.loqhh<alvodor.ugdwf>
	{
		public static alvodor.tcisx sixki(string name)
		{
			alvodor.tcisx instance = alvodor.nddso.peips<alvodor.tcisx>(name);
			if (instance == null)
			{
				instance = new alvodor.tcisx(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public tcisx(string name)
			: base(name)
		{
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.ugdwf target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName != null && localName == "Value")
					{
						target.rmkyg = reader.ReadContentAsString();
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads an Exists element, which carries only a field path. Whichever of the three path forms
	/// appears is stored in epise, with the last one read winning.
	/// </summary>
	internal class qvmvu : alvodor.loqhh<alvodor.ejysm>
	{
		private alvodor.sgmhg unknownReader;
		private alvodor.xpeuc indexedFieldUriReader;
		private alvodor.dbhcc fieldUriReader;
		private alvodor.tvqub extendedFieldUriReader;
		public static alvodor.qvmvu vtepq(string name)
		{
			alvodor.qvmvu instance = alvodor.nddso.peips<alvodor.qvmvu>(name);
			if (instance == null)
			{
				instance = new alvodor.qvmvu(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public qvmvu(string name)
			: base(name)
		{
			unknownReader = alvodor.sgmhg.sdhfr(null);
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.ejysm target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "IndexedFieldURI":
						indexedFieldUriReader = alvodor.xpeuc.khidr("IndexedFieldURI");
						target.epise = indexedFieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IndexedFieldURI");
						break;
					case "FieldURI":
						fieldUriReader = alvodor.dbhcc.sqdbo("FieldURI");
						target.epise = fieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "FieldURI");
						break;
					case "ExtendedFieldURI":
						extendedFieldUriReader = alvodor.tvqub.rzlps("ExtendedFieldURI");
						target.epise = extendedFieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "ExtendedFieldURI");
						break;
					default:
						unknownReader.qtfyl(reader, target);
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Shared body of the two-operand comparisons. The left operand, a field path in any of three
	/// forms, goes to crfbn. The right operand, read by bmaje from FieldURIOrConstant, goes to
	/// hiwcy. The comparison readers call zjkxp directly with their own targets.
	/// </summary>
	internal class zembq : alvodor.hzbur
	{
		private alvodor.sgmhg unknownReader;
		private alvodor.dbhcc fieldUriReader;
		private alvodor.xpeuc indexedFieldUriReader;
		private alvodor.tvqub extendedFieldUriReader;
		private alvodor.bmaje fieldUriOrConstantReader;
		public static alvodor.zembq hlenc(string name)
		{
			alvodor.zembq instance = alvodor.nddso.peips<alvodor.zembq>(name);
			if (instance == null)
			{
				instance = new alvodor.zembq(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public zembq(string name)
			: base(name)
		{
			unknownReader = alvodor.sgmhg.sdhfr(null);
		}
		public void zjkxp(System.Xml.XmlReader reader, alvodor.spgpd target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "FieldURI":
						fieldUriReader = alvodor.dbhcc.sqdbo("FieldURI");
						target.crfbn = fieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "FieldURI");
						break;
					case "IndexedFieldURI":
						indexedFieldUriReader = alvodor.xpeuc.khidr("IndexedFieldURI");
						target.crfbn = indexedFieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IndexedFieldURI");
						break;
					case "ExtendedFieldURI":
						extendedFieldUriReader = alvodor.tvqub.rzlps("ExtendedFieldURI");
						target.crfbn = extendedFieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "ExtendedFieldURI");
						break;
					// Only the FieldURIOrConstant wrapper routes to bmaje. A Constant appearing
					// directly at this level is not in the switch, so it falls to the skipping
					// reader.
					case "FieldURIOrConstant":
						fieldUriOrConstantReader = alvodor.bmaje.nkgls("FieldURIOrConstant");
						target.hiwcy = fieldUriOrConstantReader.vccpr(reader.ReadSubtree());
						uugem(reader, "FieldURIOrConstant");
						break;
					default:
						unknownReader.qtfyl(reader, target);
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads IsEqualTo by passing each element or attribute node, with its qipuj target, to the
	/// shared zembq reader. audvw, chjyd, bxkda and icwpu repeat this shape for their own targets.
	/// </summary>
	internal class rbbxy : alvodor.loqhh<alvodor.qipuj>
	{
		private alvodor.zembq comparisonReader;
		public static alvodor.rbbxy vgivb(string name)
		{
			alvodor.rbbxy instance = alvodor.nddso.peips<alvodor.rbbxy>(name);
			if (instance == null)
			{
				instance = new alvodor.rbbxy(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public rbbxy(string name)
			: base(name)
		{
			// Every comparison reader takes the zembq instance obtained under a null name.
			comparisonReader = alvodor.zembq.hlenc(null);
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.qipuj target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					comparisonReader.zjkxp(reader, target);
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads the right operand of a comparison: a Constant or any of the three field path forms,
	/// all stored in the single brbsd slot. With no default case, unrecognised elements are passed
	/// over without calling the skipping reader.
	/// </summary>
	internal class bmaje : alvodor.loqhh<alvodor.vqamx>
	{
		private alvodor.efrut constantReader;
		private alvodor.tvqub extendedFieldUriReader;
		private alvodor.xpeuc indexedFieldUriReader;
		private alvodor.kuuin otherReader;
		private alvodor.dbhcc fieldUriReader;
		public static alvodor.bmaje nkgls(string name)
		{
			alvodor.bmaje instance = alvodor.nddso.peips<alvodor.bmaje>(name);
			if (instance == null)
			{
				instance = new alvodor.bmaje(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public bmaje(string name)
			: base(name)
		{
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.vqamx target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Constant":
						constantReader = alvodor.efrut.oelzs("Constant");
						target.brbsd = constantReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Constant");
						break;
					case "ExtendedFieldURI":
						extendedFieldUriReader = alvodor.tvqub.rzlps("ExtendedFieldURI");
						target.brbsd = extendedFieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "ExtendedFieldURI");
						break;
					case "IndexedFieldURI":
						indexedFieldUriReader = alvodor.xpeuc.khidr("IndexedFieldURI");
						target.brbsd = indexedFieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "IndexedFieldURI");
						break;
					case "FieldURI":
						fieldUriReader = alvodor.dbhcc.sqdbo("FieldURI");
						target.brbsd = fieldUriReader.vccpr(reader.ReadSubtree());
						uugem(reader, "FieldURI");
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Same shape as rbbxy, for the IsLessThanOrEqualTo element and a vtsbq target.
	/// </summary>
	internal class audvw : alvodor.loqhh<alvodor.vtsbq>
	{
		private alvodor.zembq comparisonReader;
		public static alvodor.audvw hksog(string name)
		{
			alvodor.audvw instance = alvodor.nddso.peips<alvodor.audvw>(name);
			if (instance == null)
			{
				instance = new alvodor.audvw(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public audvw(string name)
			: base(name)
		{
			comparisonReader = alvodor.zembq.hlenc(null);
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.vtsbq target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// The comparison reader fills the operands directly on target, so nothing is
					// returned or assigned here.
					comparisonReader.zjkxp(reader, target);
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Same shape as rbbxy, for the IsLessThan element and an ejctn target.
	/// </summary>
	internal class chjyd : alvodor.loqhh<alvodor.ejctn>
	{
		private alvodor.zembq comparisonReader;
		public static alvodor.chjyd wsryh(string name)
		{
			alvodor.chjyd instance = alvodor.nddso.peips<alvodor.chjyd>(name);
			if (instance == null)
			{
				instance = new alvodor.chjyd(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public chjyd(string name)
			: base(name)
		{
			comparisonReader = alvodor.zembq.hlenc(null);
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.ejctn target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					comparisonReader.zjkxp(reader, target);
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Same shape as rbbxy, for the IsGreaterThanOrEqualTo element and a jiwrt target.
	/// </summary>
	internal class bxkda : alvodor.loqhh<alvodor.jiwrt>
	{
		private alvodor.zembq comparisonReader;
		public static alvodor.bxkda ztjas(string name)
		{
			alvodor.bxkda instance = alvodor.nddso.peips<alvodor.bxkda>(name);
			if (instance == null)
			{
				instance = new alvodor.bxkda(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public bxkda(string name)
			: base(name)
		{
			comparisonReader = alvodor.zembq.hlenc(null);
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.jiwrt target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					comparisonReader.zjkxp(reader, target);
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Same shape as rbbxy, for the IsGreaterThan element and an fbdnj target.
	/// </summary>
	internal class icwpu : alvodor.loqhh<alvodor.fbdnj>
	{
		private alvodor.zembq comparisonReader;
		public static alvodor.icwpu lsxlp(string name)
		{
			alvodor.icwpu instance = alvodor.nddso.peips<alvodor.icwpu>(name);
			if (instance == null)
			{
				instance = new alvodor.icwpu(name);
				alvodor.nddso.qovip(instance);
			}
			return instance;
		}
		public icwpu(string name)
			: base(name)
		{
			comparisonReader = alvodor.zembq.hlenc(null);
		}
		public override void uyzam(System.Xml.XmlReader reader, alvodor.fbdnj target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// zjkxp runs its own loop on this reader, so the operand nodes it reads are
					// consumed before this loop checks ovvrv again.
					comparisonReader.zjkxp(reader, target);
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}
}
