/*
 * Reads XML into objects: each class here fills one target type from an XmlReader. It matches
 * element or attribute local names and stores the text that follows, converted where needed, in
 * fields of the target. Each class has a static accessor that returns the instance kyvmi.pzgoh
 * finds under the element name; failing that, it builds a new one and passes it to kyvmi.dzxae.
 * Names a class does not match go to an rppgk made in its constructor, along with the same target.
 * Some elements are handed as a subtree to another class's weocm, after which fwmup is called with
 * that element's name.
 */
using System;
using System.Xml;

namespace kdbmv
{
	/// <summary>
	/// Fills a jjiyc from three named elements: two strings copied as read, and GroupRecordsBy
	/// converted by eywsz.kxsyt.
	/// </summary>
	internal class tvdle : wmkpm<jjiyc>
	{
		/// <summary>
		/// Receives every element or attribute whose local name matches none of the cases in acrsd;
		/// assigned once, in the constructor.
		/// </summary>
		private rppgk baseSerializer;

		/// <summary>
		/// A new instance is built and passed to kyvmi.dzxae only when pzgoh returns null;
		/// otherwise the found instance is returned unchanged.
		/// </summary>
		public static tvdle zgyvh(string elementName)
		{
			tvdle serializer;
			serializer = kyvmi.pzgoh<tvdle>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new tvdle(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public tvdle(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		/// <summary>
		/// The do-while loop examines the node the reader is on at entry before mnarx is first
		/// called, and stops when mnarx returns false. Before the loop, yvdwq runs only if jxunj
		/// returns true for the reader.
		/// </summary>
		public override void acrsd(XmlReader reader, jjiyc target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				// Text, whitespace and end-tag nodes skip dispatch; for them only the yqwke check
				// below can still lead to a yvdwq call.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					localName = reader.LocalName;
					// The comparison is exact and case-sensitive, and LocalName drops any
					// namespace prefix, so a prefixed element still matches.
					if (localName == "DailPlanGuid")
					{
						// An empty element such as <DailPlanGuid/> has no text node to read, so
						// thmxs keeps whatever value it already had.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							target.thmxs = value;
						}
					}
					else if (localName == "GatewayGuid")
					{
						if (!reader.IsEmptyElement)
						{
							// Read moves from the start tag to its first child; for
							// <GatewayGuid>abc</GatewayGuid> that is the text node, so Value
							// yields abc.
							reader.Read();
							string value;
							value = reader.Value;
							target.qiboh = value;
						}
					}
					else if (localName == "GroupRecordsBy")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							target.scuwx = eywsz.kxsyt(value);
						}
					}
					else
					{
						// The same target object is passed, so the base handler writes into the
						// object being filled here.
						baseSerializer.wxkqc(reader, target);
					}
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Fills a uomgs with two dates, two integers, a string and a FilterBy value; each date and
	/// integer also sets its own companion flag to true.
	/// </summary>
	internal class xghkf : wmkpm<uomgs>
	{
		private rppgk baseSerializer;

		public static xghkf lhruj(string elementName)
		{
			xghkf serializer;
			serializer = kyvmi.pzgoh<xghkf>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new xghkf(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public xghkf(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader reader, uomgs target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					localName = reader.LocalName;
					if (localName == "StartDateTime")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							// Convert.ToDateTime parses with the current culture and throws
							// FormatException on text it cannot parse. The flag below is set only
							// after a successful parse, so an empty element or a failed parse
							// leaves vyfbl as it was.
							target.kagod = Convert.ToDateTime(value);
							target.vyfbl = true;
						}
					}
					else if (localName == "EndDateTime")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							target.gfxip = Convert.ToDateTime(value);
							target.eujgh = true;
						}
					}
					else if (localName == "Offset")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							// Convert.ToInt32 throws FormatException for non-numeric text and
							// OverflowException outside the Int32 range, e.g. for 2147483648; in
							// either case nelsv is not set.
							target.tzsho = Convert.ToInt32(value);
							target.nelsv = true;
						}
					}
					else if (localName == "NumberOfRecords")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							target.jieqq = Convert.ToInt32(value);
							target.ivdgf = true;
						}
					}
					else if (localName == "UserLegacyExchangeDN")
					{
						if (!reader.IsEmptyElement)
						{
							// Unlike the dates and integers above, this string and FilterBy set no
							// companion flag.
							reader.Read();
							string value = reader.Value;
							target.cexlk = value;
						}
					}
					else if (localName == "FilterBy")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							target.fktsm = airiz.bjvcg(value);
						}
					}
					else
					{
						baseSerializer.wxkqc(reader, target);
					}
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Fills a zpzbh, giving the CDRData element to an ofwys and everything else to the base
	/// handler.
	/// </summary>
	internal class wdxqz : wmkpm<zpzbh>
	{
		private rppgk baseSerializer;

		/// <summary>
		/// Replaced by a fresh vvpzl lookup each time a CDRData element appears, so it holds
		/// whatever that lookup returned for the most recent one.
		/// </summary>
		private ofwys cdrDataSerializer;

		public static wdxqz yitlm(string elementName)
		{
			wdxqz serializer;
			serializer = kyvmi.pzgoh<wdxqz>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new wdxqz(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public wdxqz(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader reader, zpzbh target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (!(reader.LocalName == "CDRData"))
					{
						baseSerializer.wxkqc(reader, target);
					}
					else
					{
						cdrDataSerializer = ofwys.vvpzl("CDRData");
						// ReadSubtree gives weocm a reader bounded by the current CDRData element,
						// so nothing it reads can run past that element's end.
						target.dfaii = cdrDataSerializer.weocm(reader.ReadSubtree());
						// Runs after the subtree has been handed off and before the loop's yqwke
						// check and mnarx call.
						fwmup(reader, "CDRData");
					}
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Fills a gfpvf from a RecognitionId subtree and AudioData text decoded from base64.
	/// </summary>
	internal class coivd : wmkpm<gfpvf>
	{
		private rppgk baseSerializer;
		private ivtao recognitionIdSerializer;

		public static coivd xkhik(string elementName)
		{
			coivd serializer;
			serializer = kyvmi.pzgoh<coivd>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new coivd(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public coivd(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader reader, gfpvf target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					localName = reader.LocalName;
					if (localName == "RecognitionId")
					{
						recognitionIdSerializer = ivtao.uabgm("RecognitionId");
						// As with CDRData above, the result of the nested reader's weocm goes
						// straight into noong.
						target.noong = recognitionIdSerializer.weocm(reader.ReadSubtree());
						fwmup(reader, "RecognitionId");
					}
					else if (localName == "AudioData")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							// FromBase64String throws FormatException on text that is not valid
							// base64; for example AQID decodes to the three bytes 1, 2 and 3.
							target.igzdq = Convert.FromBase64String(value);
						}
					}
					else
					{
						baseSerializer.wxkqc(reader, target);
					}
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Fills a qvssl with four strings copied from element text without parsing or validation.
	/// </summary>
	internal class rhqoc : wmkpm<qvssl>
	{
		private rppgk baseSerializer;

		public static rhqoc vmljr(string elementName)
		{
			rhqoc serializer;
			serializer = kyvmi.pzgoh<rhqoc>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new rhqoc(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public rhqoc(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader reader, qvssl target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					localName = reader.LocalName;
					if (localName == "Culture")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							// An element whose first child is not text, such as a nested element,
							// gives an empty Value here.
							target.ovuoe = value;
						}
					}
					else if (localName == "TimeZone")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							target.meiqv = value;
						}
					}
					else if (localName == "UserObjectGuid")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							target.upfhu = value;
						}
					}
					else if (localName == "TenantGuid")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							target.txsps = value;
						}
					}
					else
					{
						baseSerializer.wxkqc(reader, target);
					}
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Fills an mhbbr with an Email string and a SizeRequested value converted by uvcom.kdcbi.
	/// </summary>
	internal class cvdjs : wmkpm<mhbbr>
	{
		private rppgk baseSerializer;

		public static cvdjs yismt(string elementName)
		{
			cvdjs serializer;
			serializer = kyvmi.pzgoh<cvdjs>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new cvdjs(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public cvdjs(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader reader, mhbbr target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					localName = reader.LocalName;
					if (localName == "Email")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							target.faywj = value;
						}
					}
					else if (localName == "SizeRequested")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							// Only this field goes through a converter; Email is stored as read.
							target.vdspy = uvcom.kdcbi(value);
						}
					}
					else
					{
						baseSerializer.wxkqc(reader, target);
					}
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Matches no element names of its own: every element or attribute node goes to the base
	/// handler, while the accessor and loop follow the same pattern as the other classes.
	/// </summary>
	internal class temxy : wmkpm<tocmo>
	{
		private rppgk baseSerializer;

		public static temxy iaylv(string elementName)
		{
			temxy serializer;
			serializer = kyvmi.pzgoh<temxy>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new temxy(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public temxy(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader reader, tocmo target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The target is passed unchanged, so all of its fields come from the base
					// handler.
					baseSerializer.wxkqc(reader, target);
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Handles one boolean element, ImListMigrationCompleted, and passes everything else on.
	/// </summary>
	internal class vjixs : wmkpm<idufi>
	{
		private rppgk baseSerializer;

		public static vjixs fiica(string elementName)
		{
			vjixs serializer;
			serializer = kyvmi.pzgoh<vjixs>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new vjixs(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public vjixs(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader reader, idufi target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The negated test sends every other name to the base handler; an empty
					// ImListMigrationCompleted element leaves lmqge unchanged.
					if (!(reader.LocalName == "ImListMigrationCompleted"))
					{
						baseSerializer.wxkqc(reader, target);
					}
					else if (!reader.IsEmptyElement)
					{
						reader.Read();
						string value;
						value = reader.Value;
						// Convert.ToBoolean accepts true or false in any letter case and throws
						// FormatException for other text.
						target.lmqge = Convert.ToBoolean(value);
					}
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Fills an okxuc with a GroupId read through a czfdu subtree and a NewDisplayName string.
	/// </summary>
	internal class tkbhk : wmkpm<okxuc>
	{
		private rppgk baseSerializer;

		/// <summary>
		/// Reassigned by czfdu.aflis on each GroupId element, so it reflects only the latest
		/// lookup.
		/// </summary>
		private czfdu groupIdSerializer;

		public static tkbhk xbpbn(string elementName)
		{
			tkbhk serializer;
			serializer = kyvmi.pzgoh<tkbhk>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new tkbhk(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public tkbhk(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader reader, okxuc target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					localName = reader.LocalName;
					if (localName == "GroupId")
					{
						groupIdSerializer = czfdu.aflis("GroupId");
						target.gfafa = groupIdSerializer.weocm(reader.ReadSubtree());
						// Called with the element name once weocm has consumed the GroupId
						// subtree.
						fwmup(reader, "GroupId");
					}
					else if (localName == "NewDisplayName")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value;
							value = reader.Value;
							target.yqphc = value;
						}
					}
					else
					{
						baseSerializer.wxkqc(reader, target);
					}
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Fills an mfrfs whose only own element is GroupId, read through czfdu into ienlm.
	/// </summary>
	internal class dwisb : wmkpm<mfrfs>
	{
		private rppgk baseSerializer;

		private czfdu groupIdSerializer;

		public static dwisb uhvir(string elementName)
		{
			dwisb serializer;
			serializer = kyvmi.pzgoh<dwisb>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new dwisb(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public dwisb(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader reader, mfrfs target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (!(reader.LocalName == "GroupId"))
					{
						baseSerializer.wxkqc(reader, target);
					}
					else
					{
						groupIdSerializer = czfdu.aflis("GroupId");
						target.ienlm = groupIdSerializer.weocm(reader.ReadSubtree());
						fwmup(reader, "GroupId");
					}
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Same handling as the class above, but the GroupId result is stored in yuxit of an fffgy.
	/// </summary>
	internal class sfflu : wmkpm<fffgy>
	{
		private rppgk baseSerializer;

		private czfdu groupIdSerializer;

		public static sfflu rjnns(string elementName)
		{
			sfflu serializer;
			serializer = kyvmi.pzgoh<sfflu>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new sfflu(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public sfflu(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader reader, fffgy target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (!(reader.LocalName == "GroupId"))
					{
						baseSerializer.wxkqc(reader, target);
					}
					else
					{
						groupIdSerializer = czfdu.aflis("GroupId");
						target.yuxit = groupIdSerializer.weocm(reader.ReadSubtree());
						fwmup(reader, "GroupId");
					}
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Reads a ContactId through the same czfdu type used for GroupId, looked up under the name
	/// ContactId.
	/// </summary>
	internal class xxrsu : wmkpm<uuuly>
	{
		private rppgk baseSerializer;

		private czfdu contactIdSerializer;

		public static xxrsu oapim(string elementName)
		{
			xxrsu serializer;
			serializer = kyvmi.pzgoh<xxrsu>(elementName);
			if (serializer != null)
			{
				return serializer;
			}

			serializer = new xxrsu(elementName);
			kyvmi.dzxae(serializer);

			return serializer;
		}

		public xxrsu(string elementName) :
			base(elementName)
		{
			baseSerializer = rppgk.gsdkd(null);
		}

		public override void acrsd(XmlReader reader, uuuly target)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (!(reader.LocalName == "ContactId"))
					{
						baseSerializer.wxkqc(reader, target);
					}
					else
					{
						contactIdSerializer = czfdu.aflis("ContactId");
						// The subtree reader stops at the end of ContactId, and its result is
						// stored in nylhi.
						target.nylhi = contactIdSerializer.weocm(reader.ReadSubtree());
						fwmup(reader, "ContactId");
					}
				}

				if (yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}
}
