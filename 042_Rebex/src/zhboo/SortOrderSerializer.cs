/*
 * Writes a sort order's direction as an Order element in the Exchange types namespace, optionally
 * inside a wrapper element named by fciaz. GetInstance reuses one cached serializer per namespace
 * and element name.
 */
namespace zhboo {
	using System.Xml;
	using Rebex;
	using Rebex.IO;

	internal class SortOrderSerializer: yagnn
	{
        public static SortOrderSerializer GetInstance(string elementName, string namespaceUri)
		{
			SortOrderSerializer serializer = dwdvu.soegr<SortOrderSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new SortOrderSerializer(elementName, namespaceUri);
				dwdvu.biury(serializer);
			}
			return serializer;
		}

		public SortOrderSerializer(string elementName, string namespaceUri): base(elementName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter writer, ilbna value)
		{
			if (fciaz != null)
			{
				writer.WriteStartElement(lxcoo.vjvcg(rjlom), fciaz, rjlom);
			}
			
			// kfejq is boxed to System.Enum so pafqz.cijnj can write any enum type.
			pafqz.cijnj(writer, (System.Enum)value.kfejq, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", zexgy.warst);
            
			if (fciaz != null)
			{
				writer.WriteEndElement();
			}
		}
    }
}
