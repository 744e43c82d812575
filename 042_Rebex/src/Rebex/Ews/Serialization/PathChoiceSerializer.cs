/*
 * Writes a PathChoice by picking one of three URI serializers from the exact runtime type of its
 * Item, optionally inside its own wrapper element. Instances come from SerializerCache under the
 * same namespace/name key scheme as the sibling serializers.
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class PathChoiceSerializer : ElementSerializer
	{
		/// <summary>
		/// These fields are reassigned on every matching Write, so they only hold the child
		/// serializer used most recently.
		/// </summary>
		private IndexedFieldUriSerializer indexedFieldUriSerializer;

		private ExtendedFieldUriSerializer extendedFieldUriSerializer;

		private FieldUriSerializer fieldUriSerializer;

		public static PathChoiceSerializer GetInstance(string elementName, string xmlNamespace)
		{
			PathChoiceSerializer fieldURIOrConstant = SerializerCache.Get<PathChoiceSerializer>(xmlNamespace + "/" + elementName);
			if (fieldURIOrConstant == null)
			{
				fieldURIOrConstant = new PathChoiceSerializer(elementName, xmlNamespace);
				SerializerCache.Add(fieldURIOrConstant);
			}
			return fieldURIOrConstant;
		}

		public PathChoiceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter xw, PathChoice value)
		{
			if (ElementName != null)
			{
				xw.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			// A null Item yields an empty wrapper element, or no output at all when ElementName is
			// null.
			if (value.Item != null)
			{
				// The comparison is on the exact type, so an Item of a derived type matches no
				// branch and writes nothing between the wrapper tags.
				if (value.Item.GetType() == typeof(IndexedFieldUri))
				{
					indexedFieldUriSerializer = IndexedFieldUriSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.Write(xw, (IndexedFieldUri)(object)value.Item);
				}
				if (value.Item.GetType() == typeof(ExtendedFieldUri))
				{
					extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.Write(xw, (ExtendedFieldUri)(object)value.Item);
				}
				if (value.Item.GetType() == typeof(FieldUri))
				{
					fieldUriSerializer = FieldUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.Write(xw, (FieldUri)(object)value.Item);
				}
			}
			// Matches the start element above, so ElementName must be unchanged between the two
			// checks.
			if (ElementName != null)
			{
				xw.WriteEndElement();
			}
		}
	}
}
