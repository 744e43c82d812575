/*
 * Writes a zsfvg value to XML as at most one empty element, named by vquxm in namespace hhdza.
 * GetOrCreate first looks for an instance under the key "ns/name" and builds a new one only when
 * the lookup returns null.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex;

namespace nwfws
{
	internal class GetConversationItemsResponseTypeSerializer : trbga
	{
		public static GetConversationItemsResponseTypeSerializer GetOrCreate (string name, string ns)
		{
			GetConversationItemsResponseTypeSerializer r = bttww.jiezc<GetConversationItemsResponseTypeSerializer> (ns + "/" + name);
			// A fresh instance is passed to sfszb before it is returned.
			if (r == null)
			{
				r = new GetConversationItemsResponseTypeSerializer (name, ns);
				bttww.sfszb (r);
			}
			return r;
		}

		public GetConversationItemsResponseTypeSerializer (string name, string ns)
		: base(name, ns)
		{
		}

		public void Serialize (XmlWriter writer, zsfvg value)
		{
			// When vquxm is null, nothing is written. Both checks test the same field, so the
			// start and end tags stay paired.
			if (vquxm != null)
			{
				writer.WriteStartElement (vjtsh.nombh (hhdza), vquxm, hhdza);
			}

			if (vquxm != null)
			{
				writer.WriteEndElement ();
			}
		}
	}
}
