/*
 * Serializes an AccountDeviceMetadata to XML: Create reuses a cached element for the namespace and
 * name, adding a new one on a miss, and Write puts StartDate inside an optional wrapper element.
 */
namespace Rebex.Net.Ews
{
	using System.Xml;

	using Rebex.IO.EwsSchema;

	internal class AccountDeviceMetadataElement : EwsSchemaElement
	{
		public static AccountDeviceMetadataElement Create(string elementName, string xmlNamespace)
		{
			AccountDeviceMetadataElement ret = SchemaElementCache.GetElement<AccountDeviceMetadataElement>(xmlNamespace + "/" + elementName);
			if (ret == null)
			{
				ret = new AccountDeviceMetadataElement(elementName, xmlNamespace);
				SchemaElementCache.AddElement(ret);
			}
			return ret;
		}

		public AccountDeviceMetadataElement(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, AccountDeviceMetadata obj)
		{
			string namespaceToUse = Namespace;
			if (namespaceToUse != null)
			{
				writer.WriteStartElement(Rebex.XmlTools.GetCompositePrefix(XmlName), Namespace, XmlName);
			}
			// StartDate is written as a date-only value under the fixed types namespace; when
			// Namespace is null there is no wrapper, so it goes into the caller's open element.
			XmlValueWriter.WriteDateTime(writer, obj.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormat.Date);
			if (Namespace != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
