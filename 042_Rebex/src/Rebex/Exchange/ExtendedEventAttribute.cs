/*
 * Keeps one instance per element-name pair and writes it as XML. GetOrCreate returns what MVA.EZ.R
 * gives for the pair's key, or builds an instance and passes it to MVA.EZ.Q first.
 */
using System.Xml;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	/// <summary>
	/// Represents an ExtendedEventAttribute element.
	/// </summary>
	/// <exclude/>
	internal class ExtendedEventAttribute: MVA
	{
		/// <exclude/>
		public ExtendedEventAttribute(string elementName, string singleElementName)
			: base(elementName, singleElementName)
		{ }

		/// <exclude/>
		public static ExtendedEventAttribute GetOrCreate(string elementName, string singleElementName)
		{
			// The key puts the single name first: elementName "Event" with singleElementName
			// "Item" gives "Item/Event".
			ExtendedEventAttribute result = MVA.EZ.R<ExtendedEventAttribute>(singleElementName + "/" + elementName);
			if (result == null) {
				result = new ExtendedEventAttribute(elementName, singleElementName);
				MVA.EZ.Q(result);
			}
			return result;
		}

		public void Write(XmlWriter xmlWriter, TSN value)
		{
			// Start and end share one null check, so output is a balanced element or nothing.
			if (ElementName != null) {
				xmlWriter.WriteStartElement(YVA.L(XmlNamespace), ElementName, XmlNamespace);
			}
			if (ElementName != null) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
