/*
 * Keeps one instance per element-name pair and writes a value as XML. GetOrCreate keys on
 * singleElementName + "/" + elementName, returning what MVA.EZ.R yields or registering a new
 * instance through MVA.EZ.Q.
 */
using System.Xml;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	/// <summary>
	/// Represents an ExtendedEventsAttribute element.
	/// </summary>
	/// <exclude/>
	internal class ExtendedEventsAttribute: MVA
	{
		/// <exclude/>
		public ExtendedEventsAttribute(string elementName, string singleElementName)
			: base(elementName, singleElementName)
		{ }

		/// <exclude/>
		public static ExtendedEventsAttribute GetOrCreate(string elementName, string singleElementName)
		{
			ExtendedEventsAttribute result = MVA.EZ.R<ExtendedEventsAttribute>(singleElementName + "/" + elementName);
			if (result == null) {
				result = new ExtendedEventsAttribute(elementName, singleElementName);
				MVA.EZ.Q(result);
			}
			return result;
		}

		public void Write(XmlWriter xmlWriter, HYN value)
		{
			if (ElementName != null) {
				xmlWriter.WriteStartElement(YVA.L(XmlNamespace), ElementName, XmlNamespace);
			}
			// value.O goes out as StartDate in the Exchange types namespace, inside the wrapper
			// when ElementName is set, else directly at the writer's current position.
			ValueWriter.A(xmlWriter, value.O, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
			if (ElementName != null) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
