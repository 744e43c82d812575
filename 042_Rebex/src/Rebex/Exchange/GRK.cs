/*
 * Writes a JDJ by wrapping LRK's output, the JBR base content plus any ResponseMessages, in an
 * optional element; it adds no members of its own.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class GRK : XPR<JDJ>
	{
		LRK baseWriter;
		
		public GRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = LRK.CH(null, xmlNamespace);
		}

		public static GRK CH(string elementName, string xmlNamespace)
		{
			GRK instance = NA.Z<GRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new GRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, JDJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			// Passing value to LRK.DH needs JDJ to be usable as an XFJ, since that is LRK's
			// parameter type.
			baseWriter.DH(writer, value);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
