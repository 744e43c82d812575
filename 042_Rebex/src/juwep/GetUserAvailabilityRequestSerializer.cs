/*
 * Writes an ndrcy value as XML: an optional wrapper element around a single
 * ExternalDirectoryObjectId child in the types namespace, produced from value.jmqog by
 * zbkrg.oofco. GetInstance reuses or registers one instance per namespace and element name.
 */
#nullable enable
namespace juwep
{
	internal class GetUserAvailabilityRequestSerializer : vcgnc<ndrcy>
	{
		public static GetUserAvailabilityRequestSerializer GetInstance (string elementName, string namespaceUri)
		{
			GetUserAvailabilityRequestSerializer serializer = pzfkm.jkqwm<GetUserAvailabilityRequestSerializer> (namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new GetUserAvailabilityRequestSerializer (elementName, namespaceUri);
				pzfkm.svsks (serializer);
			}
			return serializer;
		}

		public GetUserAvailabilityRequestSerializer (string elementName, string namespaceUri) : base (elementName, namespaceUri)
		{
		}

		public override void welou (System.Xml.XmlWriter writer, ndrcy value)
		{
			// When nulir is null, the child goes straight into whatever element the writer has
			// open.
			if (nulir != null) {
				writer.WriteStartElement (rkyfx.eqczd (aofhb), nulir, aofhb);
			}
			zbkrg.oofco (writer, value.jmqog, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", zsnug.jukez);
			if (nulir != null) {
				writer.WriteEndElement ();
			}
		}
	}
}
