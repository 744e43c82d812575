using System;

namespace psmwo
{
	internal class FormatPropertyDefinition : PropertyDefinitionBase
	{
		/// <summary>
		/// Returns the cached instance of the property definition identified by its name and tag.
		/// </summary>
		/// <param name="name">The well-known definition name.</param>
		/// <param name="tag">The element tag of the definition.</param>
		/// <returns>The cached instance of the given property definition, or a newly registered one if none was cached.</returns>
		public static FormatPropertyDefinition GetValue(string name, string tag)
		{
			// Keying on both tag and name keeps one name under different tags as separate cached
			// definitions.
			FormatPropertyDefinition property = PropertyDefinitionRegistry.Find<FormatPropertyDefinition>(tag + "/" + name);
			if (property == null)
			{
				property = new FormatPropertyDefinition(name, tag);
				PropertyDefinitionRegistry.Add(property);
			}
			return property;
		}
		public FormatPropertyDefinition(string name, string tag)
			: base(name, tag)
		{
		}
		public void Export(System.Xml.XmlWriter xml, ExportSettings settings)
		{
			// Without a tag, Format is written unwrapped; this check must match the one that
			// closes the element.
			if (Tag != null)
				xml.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), Tag, NamespaceUri);
			// Format always goes in the types namespace, whatever the wrapper's NamespaceUri.
			XmlValueWriter.WriteEnum(xml, (Enum)settings.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ValueFormat.Default);
			if (Tag != null)
				xml.WriteEndElement();
		}
	}
}
