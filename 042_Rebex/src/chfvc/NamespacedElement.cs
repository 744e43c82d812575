/*
 * Keeps one instance per user and URI in the whlsz registry and writes it as an empty namespaced
 * XML element.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

namespace chfvc
{
	internal class NamespacedElement : wphvo
	{
		public static NamespacedElement GetOrCreate(string uri, string user)
		{
			// The lookup key joins user and URI with a slash, so user "bob" and URI "urn:x" give
			// "bob/urn:x".
			NamespacedElement element = whlsz.dwime<NamespacedElement>(user + "/" + uri);
			if (element == null)
			{
				element = new NamespacedElement(uri, user);
				whlsz.arodq(element);
			}
			return element;
		}

		public NamespacedElement(string uri, string user)
			: base(uri, user)
		{
		}

		public void WriteEmpty(XmlWriter writer, zzcmw request)
		{
			if (base.nipwp != null)
			{
				// This overload takes prefix, local name and namespace; when nipwp is null nothing
				// is written.
				writer.WriteStartElement(yxmdm.wwugt(srsbv), nipwp, srsbv);
			}
			if (base.nipwp != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
