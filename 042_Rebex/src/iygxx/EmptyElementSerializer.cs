/*
 * Writes an empty XML element for an lcwcf value, and GetInstance reuses one serializer per
 * root-node and response pair fetched through lvzpn.
 */
using Rebex;
using Rebex.Mail;
using Rebex.Net;
using System.Xml;

namespace iygxx
{
	/// <exclude />
	internal class EmptyElementSerializer
		: fcrvq
	{
		public static EmptyElementSerializer GetInstance(string response, string rootNodeName)
		{
			// The key is rootNodeName, a slash, then response; for example "Root" and "Item" give
			// "Root/Item".
			EmptyElementSerializer item = lvzpn.ozsxj<EmptyElementSerializer>(rootNodeName + "/" + response);
			if (item == null)
			{
				item = new EmptyElementSerializer(response, rootNodeName);
				lvzpn.yptgy(item);
			}
			return item;
		}

		public EmptyElementSerializer(string response, string rootNodeName)
			: base(response, rootNodeName)
		{
		}

		/// <summary>
		/// The value is never read, and when ckpup is null nothing is written.
		/// </summary>
		public void Serialize(XmlWriter writer, lcwcf value)
		{
			if (ckpup != null)
			{
				writer.WriteStartElement(cjbdg.jgccc(abskx), ckpup, abskx);
			}
			if (ckpup != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
