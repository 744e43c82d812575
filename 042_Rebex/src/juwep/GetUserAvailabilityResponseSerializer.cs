/*
 * Writes a dbnwm value as XML. It writes an optional wrapper, then an m:FreeBusyResponseArray
 * holding one FreeBusyResponse per ksmgo in value.kgpyx, then a SuggestionsResponse built from
 * value.olsmf. Each part is skipped when its field is null, but an empty kgpyx still yields an
 * empty array element. Child serializers come from their static lookups in the messages namespace.
 */
#nullable enable
namespace juwep
{
	internal class GetUserAvailabilityResponseSerializer : vcgnc<dbnwm>
	{
		private FreeBusyResponseSerializer freeBusyResponseSerializer;
		private faziy suggestionsResponseSerializer;
		public static GetUserAvailabilityResponseSerializer GetInstance (string elementName, string namespaceUri)
		{
			GetUserAvailabilityResponseSerializer serializer = pzfkm.jkqwm<GetUserAvailabilityResponseSerializer> (namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new GetUserAvailabilityResponseSerializer (elementName, namespaceUri);
				pzfkm.svsks (serializer);
			}
			return serializer;
		}

		public GetUserAvailabilityResponseSerializer (string elementName, string namespaceUri) : base (elementName, namespaceUri)
		{
		}

		public override void welou (System.Xml.XmlWriter writer, dbnwm value)
		{
			if (nulir != null) {
				writer.WriteStartElement (rkyfx.eqczd (aofhb), nulir, aofhb);
			}
			if (value.kgpyx != null) {
				// The array element uses the fixed prefix m, while the wrapper takes its prefix
				// from rkyfx.eqczd.
				writer.WriteStartElement ("m", "FreeBusyResponseArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (ksmgo response in value.kgpyx) {
					freeBusyResponseSerializer = FreeBusyResponseSerializer.GetInstance ("FreeBusyResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
					freeBusyResponseSerializer.welou (writer, response);
				}
				writer.WriteEndElement ();
			}
			if (value.olsmf != null) {
				suggestionsResponseSerializer = faziy.ceslr ("SuggestionsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
				suggestionsResponseSerializer.welou (writer, value.olsmf);
			}
			// Closes the wrapper only if one was opened above.
			if (nulir != null) {
				writer.WriteEndElement ();
			}
		}
	}
}
