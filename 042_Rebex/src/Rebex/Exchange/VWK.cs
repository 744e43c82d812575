/*
 * Writes a DFJ as JBR's base content followed by an optional Reminders list, each CFJ written by
 * XWK as a Reminder element in the types namespace.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class VWK : XPR<DFJ>
	{
		JBR baseWriter;
		XWK reminderWriter;
		
		public VWK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static VWK CH(string elementName, string xmlNamespace)
		{
			VWK instance = NA.Z<VWK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new VWK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, DFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			if (value.GK!=null)
			{
				// A null GK skips the list; otherwise the wrapper with prefix "m" is opened, one
				// Reminder is written per entry in list order, and the wrapper is closed.
				writer.WriteStartElement("m", "Reminders", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (CFJ reminder in value.GK)
				{
					reminderWriter = XWK.CH("Reminder", "http://schemas.microsoft.com/exchange/services/2006/types");
					reminderWriter.DH(writer, reminder);
				}
				writer.WriteEndElement();
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
