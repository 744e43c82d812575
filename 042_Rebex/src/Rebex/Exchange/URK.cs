/*
 * Writes an SDJ purely through LRK: JBR's base content plus any ResponseMessages, enclosed in this
 * writer's element when it has a name.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class URK : XPR<SDJ>
	{
		LRK baseWriter;
		
		public URK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			// Passing null keeps LRK from opening its own element, so its output sits directly
			// inside this one.
			baseWriter = LRK.CH(null, xmlNamespace);
		}

		public static URK CH(string elementName, string xmlNamespace)
		{
			URK instance = NA.Z<URK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new URK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, SDJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
