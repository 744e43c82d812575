/*
 * Writes a KDJ by delegating all content to LRK, so the result is JBR's base content and any
 * ResponseMessages, inside an optional wrapper.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class ORK : XPR<KDJ>
	{
		LRK baseWriter;
		
		public ORK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = LRK.CH(null, xmlNamespace);
		}

		public static ORK CH(string elementName, string xmlNamespace)
		{
			ORK instance = NA.Z<ORK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new ORK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, KDJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			// LRK.DH takes an XFJ, so KDJ must be usable as one for this call to compile.
			baseWriter.DH(writer, value);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
