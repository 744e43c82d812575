/*
 * Writes a PathChoice by checking the runtime type of its Path and passing it to the matching
 * serializer for indexed, extended or unindexed field paths. Each of these writes its own child
 * element inside an optional wrapper element. Instances are shared per namespace and name through
 * SerializerCache, the same way as the other serializers.
 */
using System.Xml;

namespace Ews.Serialization
{
    internal class PathChoiceSerializer : XmlSerializerBase
	{
		private PathToIndexedFieldSerializer indexedFieldSerializer;
		private PathToExtendedFieldSerializer extendedFieldSerializer;
		private PathToUnindexedFieldSerializer unindexedFieldSerializer;
		public static PathChoiceSerializer GetSerializer(string name, string ns)
		{
			PathChoiceSerializer serializer = SerializerCache.Get<PathChoiceSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new PathChoiceSerializer(name, ns);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public PathChoiceSerializer(string name, string ns)
			: base(name, ns)
		{ }
		public void Serialize(XmlWriter  writer, PathChoice value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
			}
			// A null Path writes an empty wrapper element, or nothing at all when ElementName is
			// null.
			if (value.Path != null)
			{
				// The check is exact type equality, so a subclass of any of the three path types
				// matches no branch and is silently skipped.
				if (value.Path.GetType() == typeof(PathToIndexedField))
				{
					// Each call replaces the field with the cached instance, so the field only
					// holds whichever serializer was used most recently.
					indexedFieldSerializer = PathToIndexedFieldSerializer.GetSerializer("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.Serialize(writer, (PathToIndexedField)value.Path);
				}
				if (value.Path.GetType() == typeof(PathToExtendedField))
				{
					extendedFieldSerializer = PathToExtendedFieldSerializer.GetSerializer("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.Serialize(writer, (PathToExtendedField)value.Path);
				}
				if (value.Path.GetType() == typeof(PathToUnindexedField))
				{
					unindexedFieldSerializer = PathToUnindexedFieldSerializer.GetSerializer("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					unindexedFieldSerializer.Serialize(writer, (PathToUnindexedField)value.Path);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
    }
}
