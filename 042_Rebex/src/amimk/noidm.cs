/*
 * Keeps one shared noidm per namespace and local name, registering it on first request, and writes
 * it as an empty XML element when jdalw is set.
 */
using System.Xml;

using Rebex;
using Rebex.Net;

namespace amimk
{
	class noidm : qkxqu
	{
		public static noidm phjmn(string localName, string namespaceUri)
		{
			// The key joins both parts with a slash, so "urn:x" and "a" give "urn:x/a".
			noidm instance = upsae.wcejb<noidm>(namespaceUri + "/" + localName);
			if (instance == null)
			{
				instance = new noidm(localName, namespaceUri);
				upsae.rlibw(instance);
			}
			return instance;
		}

		public noidm(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void eiyna(XmlWriter writer, wagyl namespaces)
		{
			if (jdalw != null)
			{
				// jdalw is the local name and aitsw the namespace.
				writer.WriteStartElement(diowx.ukkyy(aitsw), jdalw, aitsw);
			}
			if (jdalw != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
