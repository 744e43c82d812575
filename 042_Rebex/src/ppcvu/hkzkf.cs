/*
 * Keeps one shared instance per namespace and element-name pair in a registry, and writes a
 * "Format" value in the Exchange types namespace, wrapped in an element when one is set.
 */
using System.Xml;

namespace ppcvu
{
	internal class hkzkf : kpegs
	{
		public static hkzkf zbkgf(string elementName, string xmlNamespace)
		{
			string key = xmlNamespace + "/" + elementName;
			hkzkf element = qrvpg.copfp<hkzkf>(key);
			// On a miss, a new instance is made and registered, so later calls with the same key
			// reuse it.
			if (element == null)
			{
				element = new hkzkf(elementName, xmlNamespace);
				qrvpg.klauf(element);
			}
			return element;
		}

		public hkzkf(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void kotzr(XmlWriter writer, ihbqa options)
		{
			// With no local name set, the value is written without a wrapping element.
			if (this.sieov != null)
			{
				writer.WriteStartElement(yevcn.inhbx(this.ihibc), this.sieov, this.ihibc);
			}
			ujnzn.uijas(writer, options.jlkmf, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", qnmpj.lxglf);
			if (this.sieov != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
