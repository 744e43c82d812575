/*
 * Writes a sort order as an Order attribute, optionally inside a wrapper element named by the
 * instance.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization {
	internal class SortDirectionSerializer : XmlElementSerializer {
		public static SortDirectionSerializer GetInstance(string p0, string p1)
		{
			SortDirectionSerializer a = (SortDirectionSerializer)SerializerCache.Find<SortDirectionSerializer>(p1 + "/" + p0);
			if (a == null)
			{
				a = new SortDirectionSerializer(p0, p1);
				SerializerCache.Add(a);
			}
			return a;
		}

		public SortDirectionSerializer(string p0, string p1)
			: base(p0, p1)
		{
		}

		public void Serialize(XmlWriter p0, FieldOrder p1)
		{
			if (ElementName != null)
			{
				p0.WriteStartElement(XmlHelper.GetPrefix(Namespace), ElementName, Namespace);
			}
			// An attribute must follow a start element, so with a null element name it lands on
			// whatever element the writer currently has open.
			EnumSerializer.WriteEnum(p0, (Enum)(object)p1.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueForm.Attribute);
			if (ElementName != null)
			{
				p0.WriteEndElement();
			}
		}
	}
}
