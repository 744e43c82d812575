/*
 * Reads one email dictionary entry. The Key, Name, RoutingType and MailboxType names are stored on
 * the entry, and the element's text node is stored in vxrqg. GetInstance follows the same
 * lookup-or-create pattern through nddso as the other serializers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Generated from complex type 
	/// EmailAddressDictionaryEntryType
	/// </summary>
	internal class EmailAddressEntrySerializer : loqhh<bvnjq>
	{
		public static EmailAddressEntrySerializer GetInstance(string elementName)
		{
			EmailAddressEntrySerializer serializer = nddso.peips<EmailAddressEntrySerializer>(elementName);
			if (serializer == null)
			{
				serializer = new EmailAddressEntrySerializer(elementName);
				nddso.qovip(serializer);
			}
			return serializer;
		}

		public EmailAddressEntrySerializer(string elementName) : base(elementName)
		{
		}

		public override void uyzam(XmlReader reader, bvnjq entry)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Key":
					{
						// ReadContentAsString returns the value of an attribute node, but
						// XmlReader throws InvalidOperationException if it is called on an element
						// node, so these cases work when the reader is on an attribute.
						string key = reader.ReadContentAsString();
						entry.hxnyr = nsflc.xzdlv(key);
						break;
					}
					case "Name":
						entry.vftbt = reader.ReadContentAsString();
						break;
					case "RoutingType":
						entry.xqvsa = reader.ReadContentAsString();
						break;
					case "MailboxType":
					{
						string mailboxType = reader.ReadContentAsString();
						entry.klujv = keubn.qumto(mailboxType);
						entry.zkowh = true;
						break;
					}
					}
				}
				if (reader.NodeType == XmlNodeType.Text)
				{
					entry.vxrqg = reader.Value;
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
