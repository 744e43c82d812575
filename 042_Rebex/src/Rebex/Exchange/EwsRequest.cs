/*
 * Serializes two kinds of EWS request values to XML: an order value becomes an Order element, and
 * a field path becomes an IndexedFieldURI, ExtendedFieldURI or FieldURI element, chosen by the
 * runtime type of its R member. Each serializer is obtained through GetInstance, which looks it up
 * under a namespace/element key and creates and registers one when that lookup yields null. Both
 * Write methods add an enclosing element only when ElementName is non-null.
 */
namespace Rebex.Exchange
{
	internal class FieldOrderSerializer : VPR
	{
		public FieldOrderSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public static FieldOrderSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The key joins namespace and element with a slash, so namespace "ns" and element
			// "Item" give "ns/Item".
			FieldOrderSerializer serializer = NA.Z<FieldOrderSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FieldOrderSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public void Write(System.Xml.XmlWriter writer, TMJ value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			// The enum held in value.R is written as an Order element in the EWS types namespace.
			ValueWriter.J(writer, (System.Enum)value.R, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	internal class FieldPathSerializer : VPR
	{
		private WGR indexedFieldSerializer;

		private QOR extendedFieldSerializer;

		private RGR fieldSerializer;

		public FieldPathSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public static FieldPathSerializer GetInstance(string elementName, string xmlNamespace)
		{
			FieldPathSerializer serializer = NA.Z<FieldPathSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FieldPathSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public void Write(System.Xml.XmlWriter writer, MMJ value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			// When R is null nothing is written inside, so a named wrapper comes out empty.
			if (value.R != null)
			{
				// Exact type equality is used rather than is, so a subclass of these types matches
				// no branch and writes nothing.
				if (value.R.GetType() == typeof(TXK))
				{
					indexedFieldSerializer = WGR.CH("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.DH(writer, (TXK)(object)value.R);
				}
				if (value.R.GetType() == typeof(YXK))
				{
					extendedFieldSerializer = QOR.CH("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.DH(writer, (YXK)(object)value.R);
				}
				if (value.R.GetType() == typeof(NXK))
				{
					fieldSerializer = RGR.CH("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.DH(writer, (NXK)(object)value.R);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
