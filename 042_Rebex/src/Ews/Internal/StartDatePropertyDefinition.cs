/*
 * Shares one definition per namespace and name through a cache, and writes an item's start date as
 * a date-only StartDate element, wrapped in this definition's own element when it has one.
 */
using System.Xml;


namespace Ews.Internal
{
	internal class StartDatePropertyDefinition : PropertyDefinitionBase
	{
		public static StartDatePropertyDefinition GetOrCreate(string name, string ns)
		{
			// The cache key is the namespace, a slash, then the name.
			StartDatePropertyDefinition definition = PropertyDefinitionCache.Find<StartDatePropertyDefinition>(ns + "/" + name);
			if (definition == null)
			{
				definition = new StartDatePropertyDefinition(name, ns);
				PropertyDefinitionCache.Register(definition);
			}
			return definition;
		}

		public StartDatePropertyDefinition(string name, string ns) : base(name, ns)
		{
		}

		public void WriteStartDate(XmlWriter writer, ItemValues values)
		{
			// With no ElementName, only the bare StartDate element is written.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}
			XmlHelper.WriteDateElement(writer, values.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateFormat.Date);
			// Must match the check above so the end tag pairs with its start tag.
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
