/*
 * Writes a CFJ reminder: Subject, Location, ReminderTime, StartDate and EndDate, optional ItemId
 * and RecurringMasterItemId, an optional ReminderGroup, then UID. VWK calls it once per Reminder.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class XWK : XPR<CFJ>
	{
		/// <summary>
		/// Reused for both ItemId and RecurringMasterItemId, so after DH it holds whichever ZBR was
		/// fetched last.
		/// </summary>
		ZBR itemIdWriter;
		
		public XWK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
		}

		public static XWK CH(string elementName, string xmlNamespace)
		{
			XWK instance = NA.Z<XWK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new XWK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, CFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.J(writer, value.R, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.J, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.D, "ReminderTime", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.C, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.Z, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			// The two id children come from the same ZBR type under different names, and each is
			// skipped when its source is null, so with T set and N null only ItemId appears.
			if (value.T!=null)
			{
				itemIdWriter = ZBR.CH("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdWriter.DH(writer, value.T);
			}
			if (value.N!=null)
			{
				itemIdWriter = ZBR.CH("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdWriter.DH(writer, value.N);
			}
			// A is passed as ReminderGroup only when L is true; UID follows it in either case.
			if (value.L)
				ValueWriter.J(writer, value.A, "ReminderGroup", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.M, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
