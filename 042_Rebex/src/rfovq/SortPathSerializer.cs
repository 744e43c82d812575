/*
 * Writes a sort path as XML, choosing by the runtime type of value.pdscc among three field
 * serializers that emit IndexedFieldURI, ExtendedFieldURI or FieldURI in the Exchange types
 * namespace. The output is wrapped in an element named by iuswq only when that name is non-null.
 */
using System.Xml;

namespace rfovq
{
	internal class SortPathSerializer : pvdnq
	{
		private ybafb indexedFieldSerializer;

		private kttgu extendedFieldSerializer;

		private uvttg fieldSerializer;

		public static SortPathSerializer GetInstance(string elementName, string namespaceUri)
		{
			SortPathSerializer serializer = lidmc.dtzlp<SortPathSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new SortPathSerializer(elementName, namespaceUri);
				lidmc.llgfy(serializer);
			}
			return serializer;
		}

		public SortPathSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, gewvi value)
		{
			if (iuswq != null)
			{
				writer.WriteStartElement(nfwtf.nhdwt(vtnpw), iuswq, vtnpw);
			}
			// A null pdscc writes only the wrapper, if any.
			if (value.pdscc != null)
			{
				// GetType() == matches exact types only, so a subclass or any other type writes no
				// field element.
				if (value.pdscc.GetType() == typeof(xswoy))
				{
					indexedFieldSerializer = ybafb.gkjrj("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.hdmwi(writer, (xswoy)((object)value.pdscc));
				}
				if (value.pdscc.GetType() == typeof(lxnvf))
				{
					extendedFieldSerializer = kttgu.ctlwn("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.hdmwi(writer, (lxnvf)((object)value.pdscc));
				}
				if (value.pdscc.GetType() == typeof(thgoc))
				{
					fieldSerializer = uvttg.wkkjs("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.hdmwi(writer, (thgoc)((object)value.pdscc));
				}
			}
			if (iuswq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
