/*
 * Provides per-name instances, shared through a lookup keyed by namespace and name, that write
 * themselves as an empty XML element.
 */
namespace ndnmx
{
	using System.Xml;
	using System.Net.Sockets;
	using System.Net.NetworkInformation;
	using System.Net.Security;
	using System.Security;
	using System.Security.Cryptography.X509Certificates;
	using System.Security.Cryptography;

	internal class orqyb : ryqsw
	{
		static public orqyb overa(string name, string namespaceUri)
		{
			// The key is namespaceUri, a slash, then name, so "b" in "urn:a" looks up "urn:a/b".
			orqyb c = dnazc.lzfot<orqyb>(namespaceUri + "/" + name);
			if (c == null)
			{
				c = new orqyb(name, namespaceUri);
				dnazc.hhnub(c);
			}
			return c;
		}

		// ctors
		public orqyb(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		// sending
		public void cfiwj(XmlWriter writer, uuhff context)
		{
			if (vfrnu != null)
			{
				writer.WriteStartElement(uqfyq.rgmdr(ylrrx), vfrnu, ylrrx);
			}

			// Uses the same check as the start, so the element stays balanced.
			if (vfrnu != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
