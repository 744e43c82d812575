/*
 * Writes a FieldOrder's Order value as a required Order attribute in the EWS types namespace,
 * wrapped in a start and end element only when ElementName is set. Create reuses an instance from
 * SerializerCache or builds and adds one.
 */
using System.Xml;

using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace Rebex.Ews.Serialization
{
	internal class FieldOrderSerializer : ElementSerializer
	{
		public static FieldOrderSerializer Create(string name, string value)
		{
			// The lookup key is the namespace, a slash, then the element name.
			FieldOrderSerializer a = SerializerCache.Get<FieldOrderSerializer>(value + "/" + name);
			if (a == null)
			{
				a = new FieldOrderSerializer(name, value);
				SerializerCache.Add(a);
			}
			return a;
		}

		public FieldOrderSerializer(string name, string id) : base(name, id) {}

		public void Write(XmlWriter writer, FieldOrder fieldOrder)
		{
			// With no ElementName, the attribute goes onto whatever element the caller has open.
			if (ElementName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
			XmlHelper.WriteEnumAttribute(writer, fieldOrder.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Required);
			if (ElementName != null)
				writer.WriteEndElement();
		}
	}
}
