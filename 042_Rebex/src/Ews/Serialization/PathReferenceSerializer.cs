/*
 * Writes a PathReference as XML by passing its Path to the serializer for its exact runtime type,
 * IndexedFieldUri, ExtendedFieldUri or FieldUri, each written as its own child element in the EWS
 * types namespace, inside an optional wrapper element.
 */
using System.Xml;

namespace Ews.Serialization
{
	internal class PathReferenceSerializer : SerializerBase
	{
		private IndexedFieldUriSerializer indexedFieldSerializer;

		private ExtendedFieldUriSerializer extendedFieldSerializer;

		private FieldUriSerializer fieldSerializer;

		public static PathReferenceSerializer GetInstance(string p0, string p1)
		{
			PathReferenceSerializer a = SerializerCache.Get<PathReferenceSerializer>(p1 + "/" + p0);
			if (a == null)
			{
				a = new PathReferenceSerializer(p0, p1);
				SerializerCache.Add(a);
			}
			return a;
		}

		public PathReferenceSerializer(string p0, string p1)
			: base(p0, p1)
		{
		}

		public void Write(XmlWriter p0, PathReference p1)
		{
			if (ElementName != null)
			{
				p0.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			// A null Path still yields an empty wrapper element when ElementName is set.
			if (p1.Path != null)
			{
				// Exact type comparison, not an is-check: a subclass of these types, or any other
				// Path type, writes nothing inside the wrapper. The three fields only keep the
				// last serializer fetched, since GetInstance runs again on every call.
				if (p1.Path.GetType() == typeof(IndexedFieldUri))
				{
					indexedFieldSerializer = IndexedFieldUriSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.Write(p0, (IndexedFieldUri)(object)p1.Path);
				}
				if (p1.Path.GetType() == typeof(ExtendedFieldUri))
				{
					extendedFieldSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.Write(p0, (ExtendedFieldUri)(object)p1.Path);
				}
				if (p1.Path.GetType() == typeof(FieldUri))
				{
					fieldSerializer = FieldUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.Write(p0, (FieldUri)(object)p1.Path);
				}
			}
			if (ElementName != null)
			{
				p0.WriteEndElement();
			}
		}
	}
}
