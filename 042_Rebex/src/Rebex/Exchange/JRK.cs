/*
 * Writes an LFJ by emitting JBR's base content inside an optional wrapper element; it adds no
 * children of its own.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class JRK : XPR<LFJ>
	{
		JBR baseWriter;
		
		public JRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			// The base writer is fetched with a null name so it emits its children without a
			// second enclosing element.
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static JRK CH(string elementName, string xmlNamespace)
		{
			JRK instance = NA.Z<JRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new JRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, LFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
