/*
 * Writes a yhuqb value as an optional wrapper element holding a MaxEntriesReturned element in the
 * Exchange types namespace; GetInstance reuses one instance per rootNodeName/response key.
 */
using Rebex;
using Rebex.Mail;
using Rebex.Net;
using System.Xml;

namespace iygxx
{
	/// <exclude />
	internal class MaxEntriesReturnedSerializer
		: fcrvq
	{
		public static MaxEntriesReturnedSerializer GetInstance(string response, string rootNodeName)
		{
			MaxEntriesReturnedSerializer item = lvzpn.ozsxj<MaxEntriesReturnedSerializer>(rootNodeName + "/" + response);
			if (item == null)
			{
				item = new MaxEntriesReturnedSerializer(response, rootNodeName);
				lvzpn.yptgy(item);
			}
			return item;
		}

		public MaxEntriesReturnedSerializer(string response, string rootNodeName)
			: base(response, rootNodeName)
		{
		}

		public void Serialize(XmlWriter writer, yhuqb value)
		{
			if (ckpup != null)
			{
				writer.WriteStartElement(cjbdg.jgccc(abskx), ckpup, abskx);
			}
			// When aeknu is false no child is written, which leaves the wrapper empty.
			if (value.aeknu)
			{
				jzsjk.vbdrl(writer, value.burov, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", nfifo.sgwlj);
			}
			// The same ckpup test as at the start keeps the start and end tags balanced.
			if (ckpup != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
