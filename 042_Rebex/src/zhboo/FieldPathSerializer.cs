/*
 * Writes an Exchange field path to XML, optionally wrapped in an element whose local name is
 * fciaz. GetInstance caches one serializer per namespace and element name. Serialize picks the
 * inner element (IndexedFieldURI, ExtendedFieldURI or FieldURI) by the exact runtime type of
 * value.wyumh and delegates the writing to the matching serializer.
 */
namespace zhboo {
	using System.Xml;
	using Rebex;
	using Rebex.IO;

	internal class FieldPathSerializer: yagnn
	{
        private ekpbe indexedFieldSerializer;
		private hteyj extendedFieldSerializer;
        private dultp fieldSerializer;

		public static FieldPathSerializer GetInstance(string elementName, string namespaceUri)
		{
			// The cache key joins namespace and name, so namespace "ns" with element "x" looks up
			// "ns/x".
			FieldPathSerializer serializer = dwdvu.soegr<FieldPathSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FieldPathSerializer(elementName, namespaceUri);
				// Registering the new instance lets later calls with the same key reuse it.
				dwdvu.biury(serializer);
			}
			return serializer;
		}

		public FieldPathSerializer(string elementName, string namespaceUri): base(elementName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter writer, tfgeg value)
		{
			if (fciaz != null)
			{
				writer.WriteStartElement(lxcoo.vjvcg(rjlom),fciaz, rjlom);
			}
			if (value.wyumh != null)
			{
				// The checks compare exact types, so a subclass matches none of them, and a null
				// wyumh leaves only the wrapper, if any.
				if (value.wyumh.GetType() == typeof(lpkay))
				{
					indexedFieldSerializer = ekpbe.vrpmj("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.kmdvy(writer, (lpkay)value.wyumh);
				}
				if (value.wyumh.GetType() == typeof(mwgqt))
				{
					extendedFieldSerializer = hteyj.baktr("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.kmdvy(writer, (mwgqt)value.wyumh);
				}
				if (value.wyumh.GetType() == typeof(otmgw))
				{
					fieldSerializer = dultp.jacmu("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.kmdvy(writer,(otmgw)value.wyumh);
				}
			}
			// This check must match the one before WriteStartElement so start and end elements
			// stay paired.
			if (fciaz != null)
			{
				writer.WriteEndElement();
			}
		}
    }
}
