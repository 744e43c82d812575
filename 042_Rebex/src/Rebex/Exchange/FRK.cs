/*
 * Writes an HFJ user configuration: optional UserConfigurationName via QER, optional ItemId via
 * ZBR, an optional Dictionary of DRK entries, then XmlData and BinaryData. SRK calls it for the
 * UserConfiguration element in the messages namespace.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class FRK : XPR<HFJ>
	{
		QER configurationNameWriter;
		ZBR itemIdWriter;
		DRK dictionaryEntryWriter;
		
		public FRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
		}

		public static FRK CH(string elementName, string xmlNamespace)
		{
			FRK instance = NA.Z<FRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new FRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, HFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			if (value.R!=null)
			{
				configurationNameWriter = QER.CH("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/types");
				configurationNameWriter.DH(writer, value.R);
			}
			if (value.J!=null)
			{
				itemIdWriter = ZBR.CH("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdWriter.DH(writer, value.J);
			}
			if (value.D!=null)
			{
				// The Dictionary wrapper uses the fixed prefix "t" rather than WBR.O; a non-null
				// but empty list still yields an empty Dictionary element, while null omits it.
				writer.WriteStartElement("t", "Dictionary", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (PFJ entry in value.D)
				{
					dictionaryEntryWriter = DRK.CH("DictionaryEntry", "http://schemas.microsoft.com/exchange/services/2006/types");
					dictionaryEntryWriter.DH(writer, entry);
				}
				writer.WriteEndElement();
			}
			// XmlData and BinaryData are passed with no guard and after the optional parts, so
			// they come last in the call order.
			ValueWriter.J(writer, value.C, "XmlData", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.Z, "BinaryData", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
