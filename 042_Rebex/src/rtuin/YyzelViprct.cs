/*
 * Turns XML elements into objects through a family of parser classes that all share one shape.
 * Each has a static factory that looks up an instance with tjugs.dcvcu by element name. Only when
 * that lookup returns null does the factory construct a new instance and pass it to tjugs.bxkbt.
 * Each also has a pnnag override that runs one reader loop: kauyc is called once up front when
 * lbfyj accepts the reader. On each pass the loop inspects the current node, assigns matching
 * values to the target, and calls kauyc whenever tmjpg is set, repeating while xjgse returns true.
 * Nested elements go to another parser through ReadSubtree, wfwje and then bhzob, while
 * unrecognized names are passed to a shared parser for a base part of the target.
 */
using System;
using System.Collections.Generic;
using System.Xml;

#pragma warning disable 1591

namespace rtuin
{
	internal class gbokc : dlzjm<iqgox>
	{
		/// <summary>
		/// Returns whatever tjugs.dcvcu finds for elementName, building and registering a new
		/// instance only on a null result; every factory in this file follows the same
		/// lookup-then-register pattern.
		/// </summary>
		public static gbokc bzorn(string elementName)
		{
			gbokc instance = tjugs.dcvcu<gbokc>(elementName);
			if (instance == null)
			{
				instance = new gbokc(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public gbokc(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Keeps the value of each text node met in the loop; when several occur, each overwrites
		/// zmuho so the last one wins, and an element without text leaves zmuho unchanged.
		/// </summary>
		public override void pnnag(XmlReader reader, iqgox target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			// Being a do-while, the body runs once before xjgse is first consulted, so the node
			// the reader sits on after the optional kauyc call is always examined.
			do
			{
				if (reader.NodeType == XmlNodeType.Text)
				{
					target.zmuho = reader.Value;
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	internal class wweuw : dlzjm<axrrp>
	{
		private vmnyu responseMessageParser;
		public static wweuw ynmcx(string elementName)
		{
			wweuw instance = tjugs.dcvcu<wweuw>(elementName);
			if (instance == null)
			{
				instance = new wweuw(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public wweuw(string elementName) : base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, axrrp target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				// Element and attribute nodes are both matched by local name, so an attribute
				// named ResponseMessage would take this branch as well.
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					if (reader.LocalName == "ResponseMessage")
					{
						// The parser is fetched through its factory on every match and kept in the
						// field; ReadSubtree limits wfwje to this element and its descendants, and
						// bhzob is then given the outer reader and the same name before the loop
						// continues.
						responseMessageParser = vmnyu.akmer("ResponseMessage");
						target.ngqwf = responseMessageParser.wfwje(reader.ReadSubtree());
						bhzob(reader, "ResponseMessage");
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	internal class vmnyu : dlzjm<arcwl>
	{
		private nhnex messageXmlParser;
		public static vmnyu akmer(string elementName)
		{
			vmnyu instance = tjugs.dcvcu<vmnyu>(elementName);
			if (instance == null)
			{
				instance = new vmnyu(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public vmnyu(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Fills an arcwl from child nodes by local name; names not listed are passed over without
		/// any assignment.
		/// </summary>
		public override void pnnag(XmlReader reader, arcwl target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					if (localName == "MessageText")
					{
						// For an empty element such as <MessageText/> there is no child to read,
						// so spnzj keeps its earlier value; otherwise Read moves to the first
						// child and its Value, for example the text "Done", is stored.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.spnzj = reader.Value;
						}
					}
					else if (localName == "ResponseCode")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.wbwef = reader.Value;
							// fssim is set only here in this file, marking that wbwef was taken
							// from a non-empty ResponseCode element.
							target.fssim = true;
						}
					}
					else if (localName == "DescriptiveLinkKey")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// Convert.ToInt32 parses with the current culture and throws
							// FormatException for text such as "abc" and OverflowException above
							// 2147483647; ctcab is set only after the parse succeeds.
							target.ydzjp = Convert.ToInt32(value);
							target.ctcab = true;
						}
					}
					else if (localName == "MessageXml")
					{
						messageXmlParser = nhnex.ggecj("MessageXml");
						// Same subtree hand-off as for ResponseMessage, here to the parser that
						// collects XmlElement nodes into an array.
						target.oscbm = messageXmlParser.wfwje(reader.ReadSubtree());
						bhzob(reader, "MessageXml");
					}
					else if (localName == "ResponseClass")
					{
						// The content is read as a string and mapped by feopw.zuuma; unlike the
						// fields above, no IsEmptyElement check comes first.
						target.oxlmc = feopw.zuuma(reader.ReadContentAsString());
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	internal class nhnex : dlzjm<hwski>
	{
		private wilig elementParser;
		public static nhnex ggecj(string elementName)
		{
			nhnex instance = tjugs.dcvcu<nhnex>(elementName);
			if (instance == null)
			{
				instance = new nhnex(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public nhnex(string elementName) : base(elementName)
		{
			// Created once per parser with a null name and reused for every element node
			// collected.
			elementParser = wilig.uwzoy(null);
		}

		public override void pnnag(XmlReader reader, hwski target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			// Starts from a copy of any elements already in mgrqv, so a second call on the same
			// target appends; for example 2 existing entries plus 3 element nodes met in the loop
			// yield an array of 5.
			List<XmlElement> elements = (target.mgrqv == null) ? new List<XmlElement>() : new List<XmlElement>(target.mgrqv);
			do
			{
				if (reader.NodeType == XmlNodeType.Element)
					elements.Add(elementParser.nbety(reader));
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
			// mgrqv is replaced only after the loop ends, so an exception thrown from nbety leaves
			// the earlier array in place.
			target.mgrqv = elements.ToArray();
		}
	}
	internal class nyphw : dlzjm<kjjai>
	{
		private vmnyu responseMessageParser;
		public static nyphw savpi(string elementName)
		{
			nyphw instance = tjugs.dcvcu<nyphw>(elementName);
			if (instance == null)
			{
				instance = new nyphw(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public nyphw(string elementName) : base(elementName)
		{
			// Shared parser for the part of kjjai that is handled as an arcwl; it is created with
			// a null name and reused on every call.
			responseMessageParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader reader, kjjai target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string value;
					switch (reader.LocalName)
					{
						case "IsOOF":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Convert.ToBoolean accepts "true" or "false" in any letter case,
								// ignoring surrounding white space, and throws FormatException for
								// any other text, including "1" and "0".
								target.ucbqq = Convert.ToBoolean(value);
							}
							break;
						case "IsTranscriptionEnabledInMailboxConfig":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// This flag is mapped by dwsyv.fgygl rather than
								// Convert.ToBoolean, so its accepted spellings are decided there.
								target.suvsb = dwsyv.fgygl(value);
							}
							break;
						case "IsMailboxQuotaExceeded":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								target.lbqze = Convert.ToBoolean(value);
							}
							break;
						case "Greeting":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Greeting text is Base64: "AQID" decodes to the three bytes 1, 2,
								// 3, and text that is not valid Base64 throws FormatException.
								target.nekqq = Convert.FromBase64String(value);
							}
							break;
						case "GreetingName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								target.kncmd = value;
							}
							break;
						case "TaskTimedOut":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								target.xgcnk = Convert.ToBoolean(value);
							}
							break;
						default:
							// Any other name is handed to the shared arcwl parser with the same
							// reader, so fields such as ResponseCode or MessageText land in the
							// base part of target; control then returns to this loop's tmjpg
							// check.
							responseMessageParser.pnnag(reader, target);
							break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	internal class ninhc : dlzjm<yrebm>
	{
		private vmnyu responseMessageParser;
		private dfdhn clientIntentParser;
		public static ninhc ekxkx(string elementName)
		{
			ninhc instance = tjugs.dcvcu<ninhc>(elementName);
			if (instance == null)
			{
				instance = new ninhc(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public ninhc(string elementName) : base(elementName)
		{
			responseMessageParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader reader, yrebm target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					if (reader.LocalName == "ClientIntent")
					{
						clientIntentParser = dfdhn.fxbds("ClientIntent");
						// ClientIntent is parsed from its subtree by a parser fetched through its
						// factory on each match; all other names fall through to the shared arcwl
						// parser.
						target.ofxiw = clientIntentParser.wfwje(reader.ReadSubtree());
						bhzob(reader, "ClientIntent");
					}
					else
					{
						responseMessageParser.pnnag(reader, target);
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	internal class dfdhn : dlzjm<sthht>
	{
		private vmucm itemIdParser;
		public static dfdhn fxbds(string elementName)
		{
			dfdhn instance = tjugs.dcvcu<dfdhn>(elementName);
			if (instance == null)
			{
				instance = new dfdhn(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public dfdhn(string elementName) : base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, sthht target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					string value;
					if (localName == "ItemId")
					{
						itemIdParser = vmucm.kmnwk("ItemId");
						target.aisop = itemIdParser.wfwje(reader.ReadSubtree());
						bhzob(reader, "ItemId");
					}
					else if (localName == "Intent")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							value = reader.Value;
							// Intent and ItemVersion both go through Convert.ToInt32, which throws
							// FormatException on non-numeric text.
							target.skpdv = Convert.ToInt32(value);
						}
					}
					else if (localName == "ItemVersion")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							value = reader.Value;
							target.lsrgl = Convert.ToInt32(value);
						}
					}
					else if (localName == "WouldRepair")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							value = reader.Value;
							target.ncdzg = Convert.ToBoolean(value);
						}
					}
					else if (localName == "PredictedAction")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							value = reader.Value;
							// fhqnr.wzlpu maps the text, and onrwf marks that rzdov came from the
							// input; no such marker is kept for Intent, ItemVersion or
							// WouldRepair.
							target.rzdov = fhqnr.wzlpu(value);
							target.onrwf = true;
						}
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	internal class kwnzn : jwizo
	{
		public static kwnzn spjep(string elementName)
		{
			kwnzn instance = tjugs.dcvcu<kwnzn>(elementName);
			if (instance == null)
			{
				instance = new kwnzn(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public kwnzn(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Runs the shared loop without assigning anything to target, so names the id parsers below
		/// do not recognize are passed over with no value stored.
		/// </summary>
		public void zzdtg(XmlReader reader, pydri target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	internal class vmucm : dlzjm<atauj>
	{
		private kwnzn baseIdParser;
		public static vmucm kmnwk(string elementName)
		{
			vmucm instance = tjugs.dcvcu<vmucm>(elementName);
			if (instance == null)
			{
				instance = new vmucm(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public vmucm(string elementName) : base(elementName)
		{
			// Each id parser below owns a kwnzn obtained with a null name for the names it does
			// not handle itself.
			baseIdParser = kwnzn.spjep(null);
		}

		public override void pnnag(XmlReader reader, atauj target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					if (localName == "Id")
						target.hfwts = reader.ReadContentAsString();
					else if (localName == "ChangeKey")
						target.vofnr = reader.ReadContentAsString();
					else
						baseIdParser.zzdtg(reader, target);
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	internal class cwkcj : dlzjm<gghrk>
	{
		private kwnzn baseIdParser;
		public static cwkcj eirjs(string elementName)
		{
			cwkcj instance = tjugs.dcvcu<cwkcj>(elementName);
			if (instance == null)
			{
				instance = new cwkcj(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public cwkcj(string elementName) : base(elementName)
		{
			baseIdParser = kwnzn.spjep(null);
		}

		public override void pnnag(XmlReader reader, gghrk target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					if (localName == "OccurrenceId")
						target.xhxyq = reader.ReadContentAsString();
					else if (localName == "ChangeKey")
						target.uahgl = reader.ReadContentAsString();
					else
						baseIdParser.zzdtg(reader, target);
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	internal class qfnys : dlzjm<kzpjq>
	{
		private kwnzn baseIdParser;
		public static qfnys xmufx(string elementName)
		{
			qfnys instance = tjugs.dcvcu<qfnys>(elementName);
			if (instance == null)
			{
				instance = new qfnys(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public qfnys(string elementName) : base(elementName)
		{
			baseIdParser = kwnzn.spjep(null);
		}

		public override void pnnag(XmlReader reader, kzpjq target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					if (localName == "RecurringMasterId")
						target.awxls = reader.ReadContentAsString();
					else if (localName == "ChangeKey")
						target.aefjd = reader.ReadContentAsString();
					else if (localName == "InstanceIndex")
						target.tpwux = reader.ReadContentAsInt();
					else
						baseIdParser.zzdtg(reader, target);
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	internal class tabha : dlzjm<jorem>
	{
		private kwnzn baseIdParser;
		public static tabha pcpaf(string elementName)
		{
			tabha instance = tjugs.dcvcu<tabha>(elementName);
			if (instance == null)
			{
				instance = new tabha(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public tabha(string elementName) : base(elementName)
		{
			baseIdParser = kwnzn.spjep(null);
		}

		public override void pnnag(XmlReader reader, jorem target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					// RootItemId and RootItemChangeKey go to separate fields; any other name
					// reaches the base id parser.
					if (localName == "RootItemId")
						target.asxae = reader.ReadContentAsString();
					else if (localName == "RootItemChangeKey")
						target.dolzr = reader.ReadContentAsString();
					else
						baseIdParser.zzdtg(reader, target);
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	internal class fcxdr : dlzjm<fqxpc>
	{
		private kwnzn baseIdParser;
		public static fcxdr mrdrs(string elementName)
		{
			fcxdr instance = tjugs.dcvcu<fcxdr>(elementName);
			if (instance == null)
			{
				instance = new fcxdr(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public fcxdr(string elementName) : base(elementName)
		{
			baseIdParser = kwnzn.spjep(null);
		}

		public override void pnnag(XmlReader reader, fqxpc target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					// Only Id is read here; even ChangeKey goes to the base id parser and so is
					// not stored.
					if (reader.LocalName == "Id")
						target.jxtyq = reader.ReadContentAsString();
					else
						baseIdParser.zzdtg(reader, target);
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
}

#pragma warning restore 1591
