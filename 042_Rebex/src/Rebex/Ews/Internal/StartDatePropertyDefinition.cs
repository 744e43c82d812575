/*
 * Writes a recurrence range's start date as a date-only StartDate element, optionally wrapped in
 * this property's element, and reuses one cached definition per namespace and name.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class StartDatePropertyDefinition : PropertyDefinition
	{
		public static StartDatePropertyDefinition GetOrCreate(string name, string namespaceUri)
		{
			// Looks up by "namespaceUri/name"; on a miss, a new definition is created and
			// registered.
			StartDatePropertyDefinition definition = PropertyDefinitionCache.Find<StartDatePropertyDefinition>($"{namespaceUri}/{name}");
			if (definition == null)
			{
				definition = new StartDatePropertyDefinition(name, namespaceUri);
				PropertyDefinitionCache.Register(definition);
			}
			return definition;
		}

		public StartDatePropertyDefinition(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, RecurrenceRange range)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			XmlHelper.WriteDateElement(writer, range.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateFormat.DateOnly);
			// Repeats the null check so the end tag matches a wrapper opened above.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
