/*
 * Writes a task item's start date as a date-only XML element, optionally inside a wrapper element
 * named by the property, and reuses property instances through a shared cache.
 */
namespace Rebex.Ews.Internal
{
	internal class StartDateProperty : ElementProperty
	{
		public static StartDateProperty GetOrCreate(string localName, string namespaceUri)
		{
			// The cache key joins namespace and local name with a slash, so each pair maps to one
			// instance.
			StartDateProperty property = PropertyCache.Find<StartDateProperty>(namespaceUri + "/" + localName);
			if (property == null)
			{
				property = new StartDateProperty(localName, namespaceUri);
				PropertyCache.Add(property);
			}
			return property;
		}

		public StartDateProperty(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteTo(global::System.Xml.XmlWriter writer, TaskItem item)
		{
			// A null local name skips the wrapper, leaving only the inner StartDate element.
			if (this.LocalName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
			}
			XmlValueWriter.WriteDateTime(writer, item.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormat.Date);
			if (this.LocalName != null)
			{
				// Closes the wrapper opened above under the same null check, keeping start and end
				// balanced.
				writer.WriteEndElement();
			}
		}
	}
}
