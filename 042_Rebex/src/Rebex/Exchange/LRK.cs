/*
 * Writes an XFJ as JBR's base content followed by an optional ResponseMessages list with one
 * MRK-written entry per QFJ. GRK, IRK, ORK and URK use it as their base writer.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
/// <summary>
/// Derives from VPR rather than XPR&lt;T&gt;, so DH here is a plain method and not an override.
/// </summary>
internal class LRK : VPR
	{
		JBR baseWriter;
		MRK responseMessageWriter;
		
		public LRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static LRK CH(string elementName, string xmlNamespace)
		{
			LRK instance = NA.Z<LRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new LRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public void DH(XmlWriter writer, XFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			// A null PK omits ResponseMessages; an empty one writes the wrapper with no entries.
			if (value.PK!=null)
			{
				writer.WriteStartElement("m", "ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (QFJ message in value.PK)
				{
					responseMessageWriter = MRK.CH("", "http://schemas.microsoft.com/exchange/services/2006/messages");
					responseMessageWriter.DH(writer, message);
				}
				writer.WriteEndElement();
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
