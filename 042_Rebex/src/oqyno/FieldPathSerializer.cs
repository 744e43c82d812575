/*
 * Writes a field path as XML by choosing one of three child element forms from the runtime type of
 * the path's fkxht value. GetInstance works as in the other serializers: it looks up the key
 * namespace/element and creates and registers a new instance when the lookup returns null. Write
 * opens an optional wrapper, writes the child, then closes the wrapper.
 */
using System.Xml;

namespace oqyno
{
	internal class FieldPathSerializer : smxpq
	{
		private lcnsk indexedFieldSerializer;

		private xotxs extendedFieldSerializer;
		private tbfzk fieldSerializer;
		public static FieldPathSerializer GetInstance(string elementName, string namespaceUri)
		{
			FieldPathSerializer result = tnjzi.vnqzg<FieldPathSerializer>(namespaceUri + "/" + elementName);
			if (result == null)
			{
				result = new FieldPathSerializer(elementName, namespaceUri);
				tnjzi.uuzih(result);
			}
			return result;
		}

		public FieldPathSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}
		public void Write(System.Xml.XmlWriter writer, rjkac value)
		{
			if (nbbro != null)
				writer.WriteStartElement(xelzc.nbafb(dtokx), nbbro, dtokx);
			// When fkxht is null, only the wrapper is written, if nbbro is set, and it is empty.
			if (value.fkxht != null)
			{
				// The exact GetType comparison means a subclass of aayfb, pvfcy or mkcbi matches
				// no branch and writes no child. Each call reassigns the matching serializer
				// field.
				if (value.fkxht.GetType() == typeof(aayfb))
				{
					indexedFieldSerializer = lcnsk.gkepl("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.gqegl(writer, (aayfb)value.fkxht);
				}
				if (value.fkxht.GetType() == typeof(pvfcy))
				{
					extendedFieldSerializer = xotxs.vldpk("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.gqegl(writer, (pvfcy)value.fkxht);
				}
				if (value.fkxht.GetType() == typeof(mkcbi))
				{
					fieldSerializer = tbfzk.ipcuh("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.gqegl(writer, (mkcbi)value.fkxht);
				}
			}
			// Closes under the same nbbro test as the opening.
			if (nbbro != null)
				writer.WriteEndElement();
		}
	}
}
