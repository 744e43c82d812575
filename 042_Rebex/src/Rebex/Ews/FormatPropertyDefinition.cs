/*
 * Writes an item's Format value as an XML element in the Exchange types namespace, optionally
 * wrapped in an element for this property; GetOrCreate reuses a registered definition or registers
 * a new one.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
  internal class FormatPropertyDefinition : PropertyDefinition
  {
    public static FormatPropertyDefinition GetOrCreate(string name, string namespaceUri)
    {
      // The lookup key joins namespace and name with a slash, so "ns" and "Format" give
      // "ns/Format".
      FormatPropertyDefinition instance = PropertyDefinitionBase.Find<FormatPropertyDefinition>(namespaceUri + "/" + name);
      if (instance == null)
      {
        instance = new FormatPropertyDefinition(name, namespaceUri);
        PropertyDefinitionBase.Register(instance);
      }
      return instance;
    }

    public FormatPropertyDefinition(string name, string namespaceUri)
      : base(name, namespaceUri)
    {
    }

    public void WriteValue(XmlWriter writer, ItemData item)
    {
      if (this.ElementName != null)
        writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.ElementName, this.NamespaceUri);
      XmlHelper.WriteEnumElement(writer, (Enum) item.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Default);
      // Without an element name, no wrapper was opened, so no end element may be written.
      if (this.ElementName == null)
        return;
      writer.WriteEndElement();
    }
  }
}
