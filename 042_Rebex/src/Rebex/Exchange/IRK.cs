/*
 * Writes an FDJ as LRK's content followed, when KJ is true, by a DeliverMeetingRequests child
 * taken from RJ.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class IRK : XPR<FDJ>
	{
		LRK baseWriter;
		
		public IRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = LRK.CH(null, xmlNamespace);
		}

		public static IRK CH(string elementName, string xmlNamespace)
		{
			IRK instance = NA.Z<IRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new IRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, FDJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			// DeliverMeetingRequests is passed in the messages namespace, not the types one; with
			// KJ false the output matches what LRK alone would write.
			if (value.KJ)
				ValueWriter.J(writer, value.RJ, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
