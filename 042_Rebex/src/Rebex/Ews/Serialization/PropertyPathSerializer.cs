/*
 * Writes a PropertyPathContainer as an element whose child is its Path. The child is FieldURI,
 * IndexedFieldURI or ExtendedFieldURI, chosen by the path's exact runtime type, and that type's
 * cached serializer writes it.
 */
using System.Xml;
using System.IO;

namespace Rebex.Ews.Serialization
{
	internal class PropertyPathSerializer : ElementSerializer
	{
		private IndexedFieldUriSerializer indexedFieldUriSerializer;

		private ExtendedFieldUriSerializer extendedFieldUriSerializer;

		private FieldUriSerializer fieldUriSerializer;

		public static PropertyPathSerializer GetInstance(string elementName, string elementNamespace)
		{
			PropertyPathSerializer a = SerializerCache.Get<PropertyPathSerializer>(elementNamespace + "/" + elementName);
			if (a == null)
			{
				a = new PropertyPathSerializer(elementName, elementNamespace);
				SerializerCache.Add(a);
			}
			return a;
		}

		public PropertyPathSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
		}

		public void Serialize(XmlWriter writer, PropertyPathContainer value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			// A null Path gives an empty element, or nothing at all when ElementName is null.
			if (value.Path != null)
			{
				// The types are compared exactly, so at most one branch runs. A subclass of any of
				// the three types matches no branch, and no child is written.
				if (value.Path.GetType() == typeof(IndexedFieldUri))
				{
					// The fields keep only the last serializer used; each call fetches its
					// serializer from the cache again.
					indexedFieldUriSerializer = IndexedFieldUriSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.Serialize(writer, (IndexedFieldUri)value.Path);
				}
				if (value.Path.GetType() == typeof(ExtendedFieldUri))
				{
					extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.Serialize(writer, (ExtendedFieldUri)value.Path);
				}
				if (value.Path.GetType() == typeof(FieldUri))
				{
					fieldUriSerializer = FieldUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.Serialize(writer, (FieldUri)value.Path);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
