/*
 * Writes an XML element wrapping one field reference, choosing the IndexedFieldURI,
 * ExtendedFieldURI or FieldURI writer by the reference's runtime type. GetInstance looks an
 * instance up under the key namespace + "/" + name, creating and registering one on a miss.
 */
using System.Xml;

namespace hbhcc
{
	internal class FieldPathSerializer : vjmye
	{
		private lvdfz indexedFieldSerializer;

		private yhzcg extendedFieldSerializer;

		private mpxxl fieldSerializer;

		public static FieldPathSerializer GetInstance(string elementName, string elementNamespace)
		{
			FieldPathSerializer serializer = cghzs.izbmr<FieldPathSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FieldPathSerializer(elementName, elementNamespace);
				cghzs.eblxw(serializer);
			}
			return serializer;
		}

		public FieldPathSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace)
		{
		}

		public void Write(XmlWriter writer, vejgv fieldOrder)
		{
			// The outer element is opened only when bfjxl is set; otherwise the field element is
			// written bare, and the matching check below closes it.
			if (bfjxl != null)
			{
				writer.WriteStartElement(pobox.syisj(uqdqh), bfjxl, uqdqh);
			}
			if (fieldOrder.tmjcw != null)
			{
				// The types are compared exactly, so a subclass of these types matches no branch
				// and nothing is written inside the outer element.
				if (fieldOrder.tmjcw.GetType() == typeof(wwhzc))
				{
					indexedFieldSerializer = lvdfz.fymod("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.zvufc(writer, (wwhzc)(object)fieldOrder.tmjcw);
				}
				if (fieldOrder.tmjcw.GetType() == typeof(texko))
				{
					extendedFieldSerializer = yhzcg.hdobo("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.zvufc(writer, (texko)(object)fieldOrder.tmjcw);
				}
				if (fieldOrder.tmjcw.GetType() == typeof(rnwdd))
				{
					fieldSerializer = mpxxl.ufkqr("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.zvufc(writer, (rnwdd)(object)fieldOrder.tmjcw);
				}
			}
			if (bfjxl != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
