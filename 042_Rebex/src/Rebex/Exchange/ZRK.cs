/*
 * Writes a GFJ as JBR's base content alone, placed inside an element named by ElementName or
 * written inline when that name is null.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class ZRK : XPR<GFJ>
	{
		JBR baseWriter;
		
		public ZRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		/// <summary>
		/// Returns the instance NA.Z gives for namespace + "/" + elementName, building a new one
		/// and passing it to NA.T only when that lookup returns null.
		/// </summary>
		public static ZRK CH(string elementName, string xmlNamespace)
		{
			ZRK instance = NA.Z<ZRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new ZRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, GFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
