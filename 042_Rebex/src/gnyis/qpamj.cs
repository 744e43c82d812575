/*
 * Turns XML elements into object models through a tree of small parser classes, one per element
 * type, each filling a context object passed to its sblzi or similar method. Each parser comes
 * from a static factory that asks ldtsy for an instance registered under the given name, and
 * builds and registers a new one only when none is found. Each parse method walks the reader in a
 * do/while loop and switches on the local name. It then reads the text directly, or hands a child
 * subtree to another parser's vynbh and calls fpeku with the element name, or passes the node with
 * the same context to a fallback parser (hydjj, titno or ywvxu). List-valued elements are
 * collected from their own ReadSubtree reader into a List and stored as an array once that subtree
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace gnyis
{
	/// <summary>
	/// Parses a beopk context: a UserConfiguration child goes to nueec and its result lands in
	/// uxcjd, while every other element or attribute is forwarded to the hydjj fallback with the
	/// same context.
	/// </summary>
	internal class qpamj
		: zfvls<beopk>
	{
		/// <summary>
		/// Fallback parser for nodes this class does not handle itself; fetched once in the
		/// constructor and reused for every such node.
		/// </summary>
		private hydjj baseParser;

		private nueec userConfigurationParser;

		/// <summary>
		/// Asks ldtsy for a parser registered under name, and constructs and registers one only
		/// when the lookup returns null, so the registry holds the instance; every factory in this
		/// file follows the same pattern.
		/// </summary>
		public static qpamj ugtjz(string name)
		{
			qpamj parser = ldtsy.mchvn<qpamj>(name);
			if (parser == null)
			{
				parser = new qpamj(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public qpamj(string name)
				: base(name)
		{
			// Every constructor here that calls hydjj.tseml(null) goes through the same lookup
			// key.
			baseParser = hydjj.tseml(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, beopk context)
		{
			// Every parse method in this file has the same shape: qlyhz decides whether dspjo runs
			// before the first node is examined, rvymr decides whether it runs after each node,
			// and kqgdt decides whether another iteration follows.
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName == @"UserConfiguration")
					{
						userConfigurationParser = nueec.gwxaj("UserConfiguration");
						// vynbh works on a subtree reader, which ends at this element's end tag,
						// so the child parser cannot consume siblings; fpeku is called on the
						// outer reader only after that subtree is parsed.
						context.uxcjd = userConfigurationParser.vynbh(xr.ReadSubtree());
						fpeku(xr, "UserConfiguration");
					}
					else
					{
						// Any other name, attributes included, goes to the fallback with the same
						// beopk context.
						baseParser.sblzi(xr, context);
					}
				}
				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Fills an aotxf from a UserConfiguration element: name and item id through child parsers,
	/// dictionary entries through dsvqy, and two base64 payloads decoded in place; names not in the
	/// switch are ignored.
	/// </summary>
	internal class nueec
		: zfvls<aotxf>
	/// <summary>
	/// processes 'UserConfiguration' element
	/// </summary>
	{
		private pvnwq nameParser;
		private pdglg itemIdParser;
		private dsvqy entryParser;

		public static nueec gwxaj(string name)
		{
			nueec parser = ldtsy.mchvn<nueec>(name);
			if (parser == null)
			{
				parser = new nueec(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public nueec(string name)
				: base(name)
		{
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, aotxf context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case @"UserConfigurationName":
							nameParser = pvnwq.bzkcj("UserConfigurationName");
							context.pjzen = nameParser.vynbh(xr.ReadSubtree());
							fpeku(xr, "UserConfigurationName");
							break;
						case @"ItemId":
							itemIdParser = pdglg.gkopz("ItemId");
							context.ljgww = itemIdParser.vynbh(xr.ReadSubtree());
							fpeku(xr, "ItemId");
							break;
						case @"Dictionary":
							// The dictionary gets its own subtree reader; each DictionaryEntry
							// inside becomes one zkvkz via dsvqy, and nodes of any other kind are
							// passed over by dspjo on that reader.
							XmlReader dictionaryReader = xr.ReadSubtree();
							List<zkvkz> entries = new List<zkvkz>();
							while (ugqqb(dictionaryReader))
							{
								if (xr.NodeType == XmlNodeType.Element && dictionaryReader.LocalName == @"DictionaryEntry")
								{
									entryParser = dsvqy.zgheo("DictionaryEntry");
									entries.Add(entryParser.vynbh(dictionaryReader.ReadSubtree()));
									fpeku(xr, "DictionaryEntry");
								}
								dspjo(dictionaryReader);
							}
							// When a Dictionary element is present, vhcyn is replaced even if it
							// held no entries, giving a zero-length array; when absent, the field
							// keeps its prior value.
							context.vhcyn = entries.ToArray();
							break;
						case @"XmlData":
							// An empty element leaves epwyv unchanged; otherwise Read steps from
							// the start tag onto the text node whose Value is the base64 text.
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string xmlData = xr.Value;
							// Convert.FromBase64String throws FormatException on malformed text,
							// and nothing here catches it; for example "AQID" becomes the three
							// bytes 1, 2, 3.
							context.epwyv = Convert.FromBase64String(xmlData);
							break;
						case @"BinaryData":
							// Same handling as XmlData, but the decoded bytes go to phact.
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string binaryData = xr.Value;
							context.phact = Convert.FromBase64String(binaryData);
							break;
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Fills a zkvkz from a DictionaryEntry: DictionaryKey goes into ljpoo and DictionaryValue into
	/// pxaop, both parsed by ncdrh.
	/// </summary>
	internal class dsvqy
		: zfvls<zkvkz>
	/// <summary>
	/// processes 'DictionaryEntry' element
	/// </summary>
	{
		private ncdrh keyValueParser;

		public static dsvqy zgheo(string name)
		{
			dsvqy parser = ldtsy.mchvn<dsvqy>(name);
			if (parser == null)
			{
				parser = new dsvqy(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public dsvqy(string name)
				: base(name)
		{
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, zkvkz context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case @"DictionaryKey":
							keyValueParser = ncdrh.pgisj("DictionaryKey");
							context.ljpoo = keyValueParser.vynbh(xr.ReadSubtree());
							fpeku(xr, "DictionaryKey");
							break;
						case @"DictionaryValue":
							// The same field is reused for both children, but the factory is asked
							// under a different name, so the value parser may be a different
							// registered instance from the key parser.
							keyValueParser = ncdrh.pgisj("DictionaryValue");
							context.pxaop = keyValueParser.vynbh(xr.ReadSubtree());
							fpeku(xr, "DictionaryValue");
							break;
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Fills an ffwvo from a key or value element: Type is converted by kcssx.buomn into mtasx, and
	/// each Value child is appended to the tptdg string array.
	/// </summary>
	internal class ncdrh
		: zfvls<ffwvo>
	/// <summary>
	/// processes 'DictionaryKey' element
	/// </summary>
	{
		public static ncdrh pgisj(string name)
		{
			ncdrh parser = ldtsy.mchvn<ncdrh>(name);
			if (parser == null)
			{
				parser = new ncdrh(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public ncdrh(string name)
				: base(name)
		{
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, ffwvo context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			List<string> list_values;
			// Starting from the existing tptdg makes repeated calls on one context append rather
			// than replace; for example, tptdg ["a"] followed by children <Value>b</Value><Value/>
			// ends as ["a", "b", ""].
			if (context.tptdg != null)
				list_values = new List<string>(context.tptdg);
			else
				list_values = new List<string>();

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					string localName = xr.LocalName;
					switch (localName)
					{
						case @"Type":
							// An empty Type element leaves mtasx unchanged.
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string typeText = xr.Value;
							context.mtasx = kcssx.buomn(typeText);
							break;
						case @"Value":
							// Unlike Type, an empty Value element still adds an entry: an empty
							// string, without moving the reader.
							if (xr.IsEmptyElement)
							{
								list_values.Add(string.Empty);
								break;
							}
							xr.Read();
							string value = xr.Value;
							list_values.Add(value);
							break;
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
			// Written back after the loop, so tptdg is never null on return; it is empty if no
			// Value was seen and the context held none before.
			context.tptdg = list_values.ToArray();
		}
	}


	/// <summary>
	/// Parses a thnwn: SharingFolderId goes through gicny into zoywl, and all other elements and
	/// attributes go to the hydjj fallback.
	/// </summary>
	internal class brhwx
		: zfvls<thnwn>
	{
		private hydjj baseParser;

		private gicny sharingFolderIdParser;

		public static brhwx qgxdu(string name)
		{
			brhwx parser = ldtsy.mchvn<brhwx>(name);
			if (parser == null)
			{
				parser = new brhwx(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public brhwx(string name)
				: base(name)
		{
			baseParser = hydjj.tseml(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, thnwn context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName == @"SharingFolderId")
					{
						sharingFolderIdParser = gicny.dsfsd("SharingFolderId");
						context.zoywl = sharingFolderIdParser.vynbh(xr.ReadSubtree());
						fpeku(xr, "SharingFolderId");
					}
					else
					{
						baseParser.sblzi(xr, context);
					}
				}
				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Adds no handling of its own: every element or attribute of an hdkpw is forwarded to the
	/// hydjj fallback parser.
	/// </summary>
	internal class giczh
		: zfvls<hdkpw>
	{
		private hydjj baseParser;

		public static giczh undjl(string name)
		{
			giczh parser = ldtsy.mchvn<giczh>(name);
			if (parser == null)
			{
				parser = new giczh(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public giczh(string name)
				: base(name)
		{
			baseParser = hydjj.tseml(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, hdkpw context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					baseParser.sblzi(xr, context);
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Parses a knnjk with two list-valued children, EncryptedSharedFolderDataCollection into gddvb
	/// via okdfq and InvalidRecipients into djnvc via mheny; any other name reaches the default
	/// case and goes to hydjj.
	/// </summary>
	internal class yczor
		: zfvls<knnjk>
	{
		private hydjj baseParser;

		private okdfq folderDataParser;
		private mheny recipientParser;

		public static yczor tjzbz(string name)
		{
			yczor parser = ldtsy.mchvn<yczor>(name);
			if (parser == null)
			{
				parser = new yczor(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public yczor(string name)
				: base(name)
		{
			baseParser = hydjj.tseml(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, knnjk context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case @"EncryptedSharedFolderDataCollection":
							// Each collection is walked through its own subtree reader, so the
							// inner loop stops at the collection's end tag; nodes other than the
							// expected item are passed over by dspjo.
							XmlReader folderDataReader = xr.ReadSubtree();
							List<zvwab> folderDataList = new List<zvwab>();
							while (ugqqb(folderDataReader))
							{
								if (xr.NodeType == XmlNodeType.Element && folderDataReader.LocalName == @"EncryptedSharedFolderData")
								{
									folderDataParser = okdfq.dbukm("EncryptedSharedFolderData");
									folderDataList.Add(folderDataParser.vynbh(folderDataReader.ReadSubtree()));
									fpeku(xr, "EncryptedSharedFolderData");
								}
								dspjo(folderDataReader);
							}
							// Assigned even when the collection held no items, giving a
							// zero-length array.
							context.gddvb = folderDataList.ToArray();
							break;
						case @"InvalidRecipients":
							XmlReader recipientsReader = xr.ReadSubtree();
							List<rvmbn> recipients = new List<rvmbn>();
							while (ugqqb(recipientsReader))
							{
								if (xr.NodeType == XmlNodeType.Element && recipientsReader.LocalName == @"InvalidRecipient")
								{
									recipientParser = mheny.xxqsr("InvalidRecipient");
									recipients.Add(recipientParser.vynbh(recipientsReader.ReadSubtree()));
									fpeku(xr, "InvalidRecipient");
								}
								dspjo(recipientsReader);
							}
							// Same rule as gddvb: a present but empty InvalidRecipients gives a
							// zero-length djnvc.
							context.djnvc = recipients.ToArray();
							break;
						default:
							baseParser.sblzi(xr, context);
							break;
					}
				}
				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Fills a zvwab by handing the reader to nfbfm.yxnto at each element node (attributes are not
	/// matched here); each call replaces rovua, so the result for the last element read is the one
	/// kept.
	/// </summary>
	internal class okdfq
		: zfvls<zvwab>
	/// <summary>
	/// processes 'EncryptedSharedFolderData' element
	/// </summary>
	{
		private nfbfm dataParser;

		public static okdfq dbukm(string name)
		{
			okdfq parser = ldtsy.mchvn<okdfq>(name);
			if (parser == null)
			{
				parser = new okdfq(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public okdfq(string name)
				: base(name)
		{
			// The data parser is fetched once per instance and reused for every element.
			dataParser = nfbfm.dnogd(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, zvwab context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element)
				{
					context.rovua = dataParser.yxnto(xr);
				}
				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Fills an rvmbn from an InvalidRecipient: SmtpAddress and MessageText are copied as text, and
	/// ResponseCode is converted by jtbah.iiplm; empty elements leave their field unchanged and
	/// unknown names are ignored.
	/// </summary>
	internal class mheny
		: zfvls<rvmbn>
	/// <summary>
	/// processes 'InvalidRecipient' element
	/// </summary>
	{
		public static mheny xxqsr(string name)
		{
			mheny parser = ldtsy.mchvn<mheny>(name);
			if (parser == null)
			{
				parser = new mheny(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public mheny(string name)
				: base(name)
		{
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, rvmbn context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					string localName = xr.LocalName;
					switch (localName)
					{
						case @"SmtpAddress":
							if (xr.IsEmptyElement)
								break;
							// Read moves from the start tag onto its text node, whose Value is the
							// element text; the same step is used for every text-valued element
							// below.
							xr.Read();
							string smtpAddress = xr.Value;
							context.wqdnf = smtpAddress;
							break;
						case @"ResponseCode":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string responseCode = xr.Value;
							context.fuchl = jtbah.iiplm(responseCode);
							break;
						case @"MessageText":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string messageText = xr.Value;
							context.twfof = messageText;
							break;
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Response parser shared by mktke, zuuir, psaro and cwusd through hvmlc rather than an
	/// override. ResponseMessages yields an array of nigmm, one per DelegateUserResponseMessageType
	/// child, built by ydxca; everything else goes to hydjj with the same wfhwc context.
	/// </summary>
	internal class titno
		: gnyis.xirwb
	{
		private hydjj baseParser;
		private ydxca messageParser;

		public static titno ijjls(string name)
		{
			titno parser = ldtsy.mchvn<titno>(name);
			if (parser == null)
			{
				parser = new titno(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public titno(string name)
				: base(name)
		{
			baseParser = hydjj.tseml(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public void hvmlc(System.Xml.XmlReader xr, wfhwc context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName == @"ResponseMessages")
					{
						XmlReader messagesReader = xr.ReadSubtree();
						List<nigmm> messages = new List<nigmm>();
						while (ugqqb(messagesReader))
						{
							if (xr.NodeType == XmlNodeType.Element && messagesReader.LocalName == @"DelegateUserResponseMessageType")
							{
								messageParser = ydxca.ijmsz("DelegateUserResponseMessageType");
								messages.Add(messageParser.vynbh(messagesReader.ReadSubtree()));
								fpeku(xr, "DelegateUserResponseMessageType");
							}
							dspjo(messagesReader);
						}
						// Replaced with the collected array, possibly empty, each time a
						// ResponseMessages element is met.
						context.oyeef = messages.ToArray();
					}
					else
					{
						baseParser.sblzi(xr, context);
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Parses one nigmm: DelegateUser is handed to vemha and stored in vxgri, and all other nodes
	/// go to the hydjj fallback.
	/// </summary>
	internal class ydxca
		: zfvls<nigmm>
	/// <summary>
	/// processes 'DelegateUserResponseMessageType' element
	/// </summary>
	{
		private hydjj baseParser;

		private vemha delegateUserParser;

		public static ydxca ijmsz(string name)
		{
			ydxca parser = ldtsy.mchvn<ydxca>(name);
			if (parser == null)
			{
				parser = new ydxca(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public ydxca(string name)
				: base(name)
		{
			baseParser = hydjj.tseml(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, nigmm context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName == @"DelegateUser")
					{
						delegateUserParser = vemha.vhxwp("DelegateUser");
						context.vxgri = delegateUserParser.vynbh(xr.ReadSubtree());
						fpeku(xr, "DelegateUser");
					}
					else
					{
						baseParser.sblzi(xr, context);
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Fills a dxyip: UserId through yvgim into akssy, DelegatePermissions through vuyhu into
	/// oiwtz, and two booleans read from element text.
	/// </summary>
	internal class vemha
		: zfvls<dxyip>
	/// <summary>
	/// processes 'DelegateUserType' element
	/// </summary>
	{
		private yvgim userIdParser;

		private vuyhu permissionsParser;

		public static vemha vhxwp(string name)
		{
			vemha parser = ldtsy.mchvn<vemha>(name);
			if (parser == null)
			{
				parser = new vemha(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public vemha(string name)
				: base(name)
		{
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, dxyip context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					string localName = xr.LocalName;
					switch (localName)
					{
						case @"UserId":
							userIdParser = yvgim.mplgp("UserId");
							context.akssy = userIdParser.vynbh(xr.ReadSubtree());
							fpeku(xr, "UserId");
							break;
						case @"DelegatePermissions":
							permissionsParser = vuyhu.mqeia("DelegatePermissions");
							context.oiwtz = permissionsParser.vynbh(xr.ReadSubtree());
							fpeku(xr, "DelegatePermissions");
							break;
						case @"ReceiveCopiesOfMeetingMessages":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string receiveCopies = xr.Value;
							// Convert.ToBoolean accepts True or False in any letter case, with
							// surrounding white space, and throws FormatException for other text
							// such as 1 or 0; sgjuh is set only after a successful conversion,
							// marking that the value came from the XML.
							context.htoqx = Convert.ToBoolean(receiveCopies);
							context.sgjuh = true;
							break;
						case @"ViewPrivateItems":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string viewPrivateItems = xr.Value;
							context.nofhp = Convert.ToBoolean(viewPrivateItems);
							// eqxho plays the same role for nofhp, so a false read from the XML
							// can be told from one never set.
							context.eqxho = true;
							break;
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Fills an rbuwi: SID, PrimarySmtpAddress, DisplayName and ExternalUserIdentity are copied as
	/// text, and DistinguishedUser is converted by tqxci.fcsrc, with gkmvt set to record that it
	/// was present.
	/// </summary>
	internal class yvgim
		: zfvls<rbuwi>
	/// <summary>
	/// processes 'UserIdType' element
	/// </summary>
	{
		public static yvgim mplgp(string name)
		{
			yvgim parser = ldtsy.mchvn<yvgim>(name);
			if (parser == null)
			{
				parser = new yvgim(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public yvgim(string name)
				: base(name)
		{
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, rbuwi context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					string localName = xr.LocalName;
					switch (localName)
					{
						case @"SID":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string sid = xr.Value;
							context.ovbdg = sid;
							break;
						case @"PrimarySmtpAddress":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string primarySmtpAddress = xr.Value;
							context.oqyqq = primarySmtpAddress;
							break;
						case @"DisplayName":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string displayName = xr.Value;
							context.yplls = displayName;
							break;
						case @"DistinguishedUser":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string distinguishedUser = xr.Value;
							context.dmbzh = tqxci.fcsrc(distinguishedUser);
							context.gkmvt = true;
							break;
						case @"ExternalUserIdentity":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string externalIdentity = xr.Value;
							context.tseni = externalIdentity;
							break;
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Fills a yuohd from six folder permission-level elements, each converted by ybfbq.ozeeo into
	/// its own field with a paired flag set to true; an empty or absent element sets neither its
	/// value nor its flag.
	/// </summary>
	internal class vuyhu
		: zfvls<yuohd>
	/// <summary>
	/// processes 'DelegatePermissionsType' element
	/// </summary>
	{
		public static vuyhu mqeia(string name)
		{
			vuyhu parser = ldtsy.mchvn<vuyhu>(name);
			if (parser == null)
			{
				parser = new vuyhu(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public vuyhu(string name)
				: base(name)
		{
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, yuohd context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					string localName = xr.LocalName;
					switch (localName)
					{
						case @"CalendarFolderPermissionLevel":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string calendarLevel = xr.Value;
							// For example, a CalendarFolderPermissionLevel with text sets xndjv
							// and xgsog, while a missing TasksFolderPermissionLevel leaves elhaj
							// and gcisr at their prior values.
							context.xndjv = ybfbq.ozeeo(calendarLevel);
							context.xgsog = true;
							break;
						case @"TasksFolderPermissionLevel":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string tasksLevel = xr.Value;
							context.elhaj = ybfbq.ozeeo(tasksLevel);
							context.gcisr = true;
							break;
						case @"InboxFolderPermissionLevel":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string inboxLevel = xr.Value;
							context.vdzzq = ybfbq.ozeeo(inboxLevel);
							context.stebx = true;
							break;
						case @"ContactsFolderPermissionLevel":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string contactsLevel = xr.Value;
							context.wykoi = ybfbq.ozeeo(contactsLevel);
							context.lcrts = true;
							break;
						case @"NotesFolderPermissionLevel":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string notesLevel = xr.Value;
							context.jgfdl = ybfbq.ozeeo(notesLevel);
							context.lsmta = true;
							break;
						case @"JournalFolderPermissionLevel":
							if (xr.IsEmptyElement)
								break;
							xr.Read();
							string journalLevel = xr.Value;
							context.tkgcb = ybfbq.ozeeo(journalLevel);
							context.rwner = true;
							break;
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Parses a jkcwo by passing every element or attribute to titno.hvmlc; that call compiles only
	/// because a jkcwo can be passed where a wfhwc is expected.
	/// </summary>
	internal class mktke
		: zfvls<jkcwo>
	{
		private titno responseParser;

		public static mktke mlunq(string name)
		{
			mktke parser = ldtsy.mchvn<mktke>(name);
			if (parser == null)
			{
				parser = new mktke(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public mktke(string name)
				: base(name)
		{
			// The shared response parser is fetched once per instance and reused on every node.
			responseParser = titno.ijjls(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, jkcwo context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					responseParser.hvmlc(xr, context);
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Same delegation as mktke, for an ltghl context.
	/// </summary>
	internal class zuuir
		: zfvls<ltghl>
	{
		private titno responseParser;

		public static zuuir wnibd(string name)
		{
			zuuir parser = ldtsy.mchvn<zuuir>(name);
			if (parser == null)
			{
				parser = new zuuir(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public zuuir(string name)
				: base(name)
		{
			responseParser = titno.ijjls(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, ltghl context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					responseParser.hvmlc(xr, context);
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Same delegation as mktke, for an owcvi context.
	/// </summary>
	internal class psaro
		: zfvls<owcvi>
	{
		private titno responseParser;

		public static psaro vnflu(string name)
		{
			psaro parser = ldtsy.mchvn<psaro>(name);
			if (parser == null)
			{
				parser = new psaro(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public psaro(string name)
				: base(name)
		{
			responseParser = titno.ijjls(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, owcvi context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					responseParser.hvmlc(xr, context);
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Like mktke, but handles DeliverMeetingRequests itself: cpmlo.fulwo converts its text into
	/// epnlr and qlxao is set; an empty element changes neither.
	/// </summary>
	internal class cwusd
		: zfvls<fpjsg>
	{
		private titno responseParser;

		public static cwusd pnngx(string name)
		{
			cwusd parser = ldtsy.mchvn<cwusd>(name);
			if (parser == null)
			{
				parser = new cwusd(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public cwusd(string name)
				: base(name)
		{
			responseParser = titno.ijjls(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, fpjsg context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName == @"DeliverMeetingRequests")
					{
						if (!xr.IsEmptyElement)
						{
							xr.Read();
							string deliverMeetingRequests = xr.Value;
							context.epnlr = cpmlo.fulwo(deliverMeetingRequests);
							context.qlxao = true;
						}
					}
					else
					{
						responseParser.hvmlc(xr, context);
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Shared fallback for id-like nodes: only Format is recognised, and it is converted by
	/// kxgbp.awqtq into shrjo; other names are ignored.
	/// </summary>
	internal class ywvxu
		: gnyis.xirwb
	{
		public static ywvxu xanwg(string name)
		{
			ywvxu parser = ldtsy.mchvn<ywvxu>(name);
			if (parser == null)
			{
				parser = new ywvxu(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public ywvxu(string name)
				: base(name)
		{
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public void sgxqc(System.Xml.XmlReader xr, uchhn context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName == @"Format")
					{
						// On an attribute node, ReadContentAsString returns the attribute's value.
						string format = xr.ReadContentAsString();
						context.shrjo = kxgbp.awqtq(format);
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Handles FolderId for an osrps and passes any other name to ywvxu.sgxqc, which picks up
	/// Format.
	/// </summary>
	internal class pcfpr
		: zfvls<osrps>
	{
		private ywvxu infoParser;

		public static pcfpr thfdc(string name)
		{
			pcfpr parser = ldtsy.mchvn<pcfpr>(name);
			if (parser == null)
			{
				parser = new pcfpr(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public pcfpr(string name)
				: base(name)
		{
			infoParser = ywvxu.xanwg(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, osrps context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName == @"FolderId")
					{
						context.dducf = xr.ReadContentAsString();
					}
					else
					{
						infoParser.sgxqc(xr, context);
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Outer link of a chain that writes into one okbai context: ItemId is read here, and
	/// everything else goes to pcfpr for FolderId and then on to ywvxu for Format.
	/// </summary>
	internal class tpiyd
		: zfvls<okbai>
	{
		private pcfpr folderParser;

		public static tpiyd quoff(string name)
		{
			tpiyd parser = ldtsy.mchvn<tpiyd>(name);
			if (parser == null)
			{
				parser = new tpiyd(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public tpiyd(string name)
				: base(name)
		{
			folderParser = pcfpr.thfdc(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, okbai context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName == @"ItemId")
					{
						context.htpcx = xr.ReadContentAsString();
					}
					else
					{
						folderParser.sblzi(xr, context);
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}


	/// <summary>
	/// Reads Id, Mailbox and IsArchive itself and defers any other name to ywvxu.
	/// </summary>
	internal class gvdlh
		: zfvls<tsikt>
	{
		private ywvxu infoParser;

		public static gvdlh ddgmr(string name)
		{
			gvdlh parser = ldtsy.mchvn<gvdlh>(name);
			if (parser == null)
			{
				parser = new gvdlh(name);
				ldtsy.pqxye(parser);
			}
			return parser;
		}

		/// <summary>
		/// Service constructor
		/// </summary>
		public gvdlh(string name)
				: base(name)
		{
			infoParser = ywvxu.xanwg(null);
		}

		/// <summary>
		/// Parses given XML
		/// </summary>
		public override void sblzi(System.Xml.XmlReader xr, tsikt context)
		{
			if (qlyhz(xr))
				dspjo(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case @"Id":
							context.ilqjw = xr.ReadContentAsString();
							break;
						case @"Mailbox":
							context.zusxc = xr.ReadContentAsString();
							break;
						case @"IsArchive":
							// ReadContentAsBoolean follows XML Schema rules, so true, false, 1 and
							// 0 are accepted, unlike the Convert.ToBoolean calls in vemha; awwuo
							// then records that IsArchive was present.
							context.cijms = xr.ReadContentAsBoolean();
							context.awwuo = true;
							break;
						default:
							infoParser.sgxqc(xr, context);
							break;
					}
				}

				if (rvymr)
					dspjo(xr);
			}
			while (kqgdt(xr));
		}
	}
}
