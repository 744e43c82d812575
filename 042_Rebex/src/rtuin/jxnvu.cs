/*
 * Parses a mailbox hold result into a kclvx, and each of its per-mailbox statuses into a klgww.
 * jxnvu copies the HoldId and Query text and builds the MailboxHoldStatuses array by handing each
 * MailboxHoldStatus child's subtree to wxjpm. wxjpm copies the Mailbox and AdditionalInfo text and
 * converts Status through ymmbe.sgibr. nkzar and ozisk both use jxnvu for their MailboxHoldResult
 * element.
 */
using System;
using System.Xml;

namespace rtuin
{
	internal class jxnvu : dlzjm<kclvx>
	{
		wxjpm statusSerializer;
		
		
		public static jxnvu jnosp(string elementName)
		{
			jxnvu instance = tjugs.dcvcu<jxnvu>(elementName);
			while (instance == null)
			{
				instance = new jxnvu(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		
		public jxnvu(string elementName)
			: base(elementName)
		{
		}
		
		public override void pnnag(XmlReader reader, kclvx target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName != null)
					{
						if (reader.LocalName == "HoldId")
						{
							// A self-closing HoldId leaves lnzhx unchanged. Otherwise Read moves
							// onto the text node, and its Value is the id.
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								target.lnzhx = temp_value;
							}
						}
						else if (reader.LocalName == "Query")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								target.nfxtf = temp_value;
							}
						}
						else if (reader.LocalName == "MailboxHoldStatuses")
						{
							// Each MailboxHoldStatus child is parsed from its own subtree into a
							// klgww. The collected list replaces ikebm, as an empty array when no
							// child matches.
							System.Xml.XmlReader subtree = reader.ReadSubtree();
							System.Collections.Generic.List<klgww> items = new System.Collections.Generic.List<klgww>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "MailboxHoldStatus")
									{
										statusSerializer = wxjpm.bznpx("MailboxHoldStatus");
										items.Add(statusSerializer.wfwje(subtree.ReadSubtree()));
										bhzob(reader, "MailboxHoldStatus");
									}
								}
								kauyc(subtree);
							}
							target.ikebm = items.ToArray();
						}
					}
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}
	
	internal class wxjpm : dlzjm<klgww>
	{
		
		
		public static wxjpm bznpx(string elementName)
		{
			wxjpm instance = tjugs.dcvcu<wxjpm>(elementName);
			while (instance == null)
			{
				instance = new wxjpm(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		
		public wxjpm(string elementName)
			: base(elementName)
		{
		}
		
		public override void pnnag(XmlReader reader, klgww target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName != null)
					{
						// Other names fall through every branch and are ignored.
						if (reader.LocalName == "Mailbox")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								target.bwlnl = temp_value;
							}
						}
						else if (reader.LocalName == "Status")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								// The Status text goes through ymmbe.sgibr before it is stored in
								// uvicn, unlike the other two fields, which keep the raw string.
								target.uvicn = ymmbe.sgibr(temp_value);
							}
						}
						else if (reader.LocalName == "AdditionalInfo")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								target.npcnk = temp_value;
							}
						}
					}
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}
}
