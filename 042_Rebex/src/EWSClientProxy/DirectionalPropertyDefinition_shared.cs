/*
 * Serializes the sort order of a DirectionalPropertyDefinition as an EWS Order element, optionally
 * wrapped in an outer element. Instance hands out one cached serializer per namespace and key
 * pair.
 */
using System;
using System.Xml;
#nullable disable
namespace EWSClientProxy
{
  internal class DirectionalPropertyDefinition_shared : XmlSerializableBase
  {
    public static DirectionalPropertyDefinition_shared Instance(string key, string ews_ns)
    {
      // The cache lookup key is namespace, slash, key: for ews_ns "ns" and key "K" it is "ns/K".
      // On a miss, a new instance is built and added to the cache.
      DirectionalPropertyDefinition_shared propertyDefinitionShared = Caching_shared.Get<DirectionalPropertyDefinition_shared>(ews_ns + "/" + key);
      if (propertyDefinitionShared == null)
      {
        propertyDefinitionShared = new DirectionalPropertyDefinition_shared(key, ews_ns);
        Caching_shared.Add((object) propertyDefinitionShared);
      }
      return propertyDefinitionShared;
    }

    public DirectionalPropertyDefinition_shared(string typeName, string defaultNamespace) : base(typeName, defaultNamespace)
    {
    }

    public void WriteOrderType(XmlWriter writer, DirectionalPropertyDefinition obj)
    {
      // The start element and the matching end element are both gated on _qname, so with a null
      // _qname only the bare Order element is written.
      if (_qname != null)
      {
        writer.WriteStartElement(XmlTools.TrimPrefix(_elementName), _qname, _elementName);
      }
      XmlSerializerHelper.WriteElement(writer, (Enum) obj.PropertyOrder, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", OrderType.ASCDESC);
      if (_qname == null)
      {
        return;
      }
      writer.WriteEndElement();
    }
  }
}
