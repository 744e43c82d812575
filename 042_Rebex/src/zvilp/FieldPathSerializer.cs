/*
 * Writes a field path as XML, as an optional wrapper element around one field-reference element
 * chosen by the runtime type of the value's eblle member. Callers obtain instances through
 * GetSerializer, which looks one up under the key "namespace/name" and builds and passes a new one
 * to ehrrm.nrifj when that lookup gives null.
 */
using System.Xml;

namespace zvilp
{
	internal class FieldPathSerializer : bqhrd
	{
		private kncup indexedFieldSerializer;

		private qyjpj extendedFieldSerializer;

		private txcue fieldSerializer;

		public static FieldPathSerializer GetSerializer(string elementName, string elementNamespace)
		{
			FieldPathSerializer serializer = ehrrm.sicpl<FieldPathSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FieldPathSerializer(elementName, elementNamespace);
				ehrrm.nrifj(serializer);
			}
			return serializer;
		}

		public FieldPathSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
		}

		public void Serialize(XmlWriter writer, gtklj value)
		{
			if (qpsll != null)
			{
				writer.WriteStartElement(wnqgs.adjtw(fslmq), qpsll, fslmq);
			}
			if (value.eblle != null)
			{
				// Types are compared exactly with GetType, so a subclass of any of these three
				// matches none of them, and a null eblle or any other type leaves the wrapper
				// empty.
				if (value.eblle.GetType() == typeof(eejcm))
				{
					// Each call fetches the nested serializer again and overwrites the stored
					// field.
					indexedFieldSerializer = kncup.agupp("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.skusq(writer, (eejcm)(object)value.eblle);
				}
				if (value.eblle.GetType() == typeof(lwwyz))
				{
					extendedFieldSerializer = qyjpj.lgxhz("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.skusq(writer, (lwwyz)(object)value.eblle);
				}
				if (value.eblle.GetType() == typeof(nkbcs))
				{
					fieldSerializer = txcue.xbphg("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.skusq(writer, (nkbcs)(object)value.eblle);
				}
			}
			if (qpsll != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
