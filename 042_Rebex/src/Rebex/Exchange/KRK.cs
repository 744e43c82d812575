/*
 * Writes an AFJ as nothing more than JBR's base content, enclosed in an element when ElementName
 * is set and written inline when it is null.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class KRK : XPR<AFJ>
	{
		JBR baseWriter;
		
		public KRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			// Fetched once in the constructor and reused by every DH call on this instance.
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static KRK CH(string elementName, string xmlNamespace)
		{
			KRK instance = NA.Z<KRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new KRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, AFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
