/*
 * Finds or creates one element per namespace and name, and writes it as an empty XML element.
 */
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace mwksu
{
	internal class xeisv : bbjzz
	{
		public xeisv(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

		public static xeisv zaghq(string elementName, string xmlNamespace)
		{
			// Key example: "urn:a" and "b" give "urn:a/b"; a null result creates and registers a
			// new instance.
			xeisv cached = lmidz.lyuuo<xeisv>(xmlNamespace + "/" + elementName);
			xeisv element = cached;

			if (element == null)
			{
				element = new xeisv(elementName, xmlNamespace);
				lmidz.qaijf(element);
			}

			return element;
		}

		public void tfkgl(System.Xml.XmlWriter writer, xyemv context)
		{
			// Nothing is written when sbgtx is null.
			if (sbgtx != null)
			{
				writer.WriteStartElement(swsxd.jdgfl(gkxqy), sbgtx, gkxqy);
			}

			if (sbgtx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
