/*
 * Writes a field path to XML as one child element, picked by the exact runtime type of the path
 * and written by its own cached serializer, optionally inside a wrapper element.
 */
using System.Xml;

namespace Rebex.Ews.Serialization {
	internal class FieldPathSerializer : XmlElementSerializer {
		private IndexedFieldUriSerializer indexedFieldUriSerializer;

		private ExtendedFieldUriSerializer extendedFieldUriSerializer;

		private FieldUriSerializer fieldUriSerializer;

		public static FieldPathSerializer GetInstance(string p0, string p1)
		{
			// Instances are shared through the cache under the key namespace + "/" + element name,
			// so repeat calls with the same pair return one object.
			FieldPathSerializer a = (FieldPathSerializer)SerializerCache.Find<FieldPathSerializer>(p1 + "/" + p0);
			if (a == null)
			{
				a = new FieldPathSerializer(p0, p1);
				SerializerCache.Add(a);
			}
			return a;
		}

		public FieldPathSerializer(string p0, string p1)
			: base(p0, p1)
		{
		}

		public void Serialize(XmlWriter p0, FieldPathContainer p1)
		{
			// With a null element name no wrapper is written, so the child goes straight into the
			// writer's open element, and the end element is skipped too.
			if (ElementName != null)
			{
				p0.WriteStartElement(XmlHelper.GetPrefix(Namespace), ElementName, Namespace);
			}
			if (p1.Path != null)
			{
				// Comparison is on the exact type, so a subclass of these three types matches no
				// branch and writes nothing.
				if (p1.Path.GetType() == typeof(IndexedFieldUri))
				{
					indexedFieldUriSerializer = IndexedFieldUriSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.Serialize(p0, (IndexedFieldUri)p1.Path);
				}
				if (p1.Path.GetType() == typeof(ExtendedFieldUri))
				{
					extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.Serialize(p0, (ExtendedFieldUri)p1.Path);
				}
				if (p1.Path.GetType() == typeof(FieldUri))
				{
					fieldUriSerializer = FieldUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.Serialize(p0, (FieldUri)p1.Path);
				}
			}
			if (ElementName != null)
			{
				p0.WriteEndElement();
			}
		}
	}
}
