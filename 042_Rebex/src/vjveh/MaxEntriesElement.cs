/*
 * Finds or creates an XML element object keyed by namespace and local name, and writes it,
 * optionally holding a MaxEntriesReturned value.
 */
using Rebex.Mail;
using Rebex.Net;
using System.Xml;

namespace vjveh
{
	internal class MaxEntriesElement : ifhrs
	{
		public static MaxEntriesElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:a" and "X" give "urn:a/X".
			MaxEntriesElement element = wlgps.hlbvw<MaxEntriesElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new MaxEntriesElement(localName, namespaceUri);
				wlgps.mmgoq(element);
			}
			return element;
		}

		public MaxEntriesElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, insko options)
		{
			if (vbxzq != null)
			{
				writer.WriteStartElement(scopt.vkhjc(gfbnp), vbxzq, gfbnp);
			}
			// Without a vbxzq wrapper, the value goes into whatever element is already open.
			if (options.rwxjt)
			{
				sxgdk.gqxft(writer, options.kmyxy, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ktteg.nvxrz);
			}
			if (vbxzq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
