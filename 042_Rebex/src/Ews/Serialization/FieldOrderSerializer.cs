/*
 * Writes a FieldOrder as XML: an optional wrapper element, then its Order value as an enum
 * attribute in the EWS types namespace, with instances shared through SerializerCache.
 */
using System.Xml;

namespace Ews.Serialization
{
	internal class FieldOrderSerializer : SerializerBase
	{
		public static FieldOrderSerializer GetInstance(string p0, string p1)
		{
			// The cache key is the second argument, a slash, then the first, so each distinct pair
			// gets one shared instance.
			FieldOrderSerializer a = SerializerCache.Get<FieldOrderSerializer>(p1 + "/" + p0);
			if (a == null)
			{
				a = new FieldOrderSerializer(p0, p1);
				SerializerCache.Add(a);
			}
			return a;
		}

		public FieldOrderSerializer(string p0, string p1)
			: base(p0, p1)
		{
		}

		public void Write(XmlWriter p0, FieldOrder p1)
		{
			// With ElementName null, the Order attribute goes onto whatever element the caller
			// already has open.
			if (ElementName != null)
			{
				p0.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			XmlValueWriter.WriteEnum(p0, p1.Order, "Order",
				"http://schemas.microsoft.com/exchange/services/2006/types",
				XmlValueKind.Attribute);
			if (ElementName != null)
			{
				p0.WriteEndElement();
			}
		}
	}
}
