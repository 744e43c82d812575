/*
 * Writes a content-free XML element, getting instances keyed by namespace and name through tklno.
 */
using System.Xml;
using Rebex.Net;

namespace sbjhn
{
	internal class EmptyElementSerializer : rvruq
	{
		public static EmptyElementSerializer GetInstance(string name, string namespaceUri)
		{
			// The key is the namespace, a slash, then the name: "urn:a" and "b" give "urn:a/b".
			EmptyElementSerializer serializer = tklno.rytks<EmptyElementSerializer>(namespaceUri + "/" + name);
			if (serializer == null)
			{
				// When the lookup returns null, a new instance is made and passed to tklno.biwsx.
				serializer = new EmptyElementSerializer(name, namespaceUri);
				tklno.biwsx(serializer);
			}
			return serializer;
		}

		public EmptyElementSerializer(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, sbjhn.nobgb context)
		{
			// When wsftj is null, nothing is written.
			if (this.wsftj != null)
			{
				writer.WriteStartElement(this.dxlgf.cytfk(this.sccuy), this.wsftj, this.sccuy);
			}
			if (this.wsftj != null)
			{
				// The end tag follows the start tag directly, so the element never gets children.
				writer.WriteEndElement();
			}
		}
	}
}
