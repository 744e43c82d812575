/*
 * Writes a ksmgo value as XML. It writes an optional wrapper element, then a ResponseMessage
 * child, then a FreeBusyView child, both in the messages namespace and each only when its field is
 * non-null. GetInstance returns one instance per namespace and element name through pzfkm.
 */
#nullable enable
namespace juwep
{
	internal class FreeBusyResponseSerializer : vcgnc<ksmgo>
	{
		private ahbwj responseMessageSerializer;
		private vrjzh freeBusyViewSerializer;
		public static FreeBusyResponseSerializer GetInstance (string elementName, string namespaceUri)
		{
			// The lookup key is namespaceUri, a slash, then elementName; a null result builds a
			// new instance and registers it.
			FreeBusyResponseSerializer serializer = pzfkm.jkqwm<FreeBusyResponseSerializer> (namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new FreeBusyResponseSerializer (elementName, namespaceUri);
				pzfkm.svsks (serializer);
			}
			return serializer;
		}

		public FreeBusyResponseSerializer (string elementName, string namespaceUri) : base (elementName, namespaceUri)
		{
		}

		public override void welou (System.Xml.XmlWriter writer, ksmgo value)
		{
			// The wrapper is written only when nulir is set; the same test at the end keeps start
			// and end elements balanced.
			if (nulir != null) {
				writer.WriteStartElement (rkyfx.eqczd (aofhb), nulir, aofhb);
			}
			if (value.splxd != null) {
				responseMessageSerializer = ahbwj.plvaw ("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
				responseMessageSerializer.welou (writer, value.splxd);
			}
			if (value.zbfne != null) {
				freeBusyViewSerializer = vrjzh.yqlln ("FreeBusyView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				freeBusyViewSerializer.welou (writer, value.zbfne);
			}
			if (nulir != null) {
				writer.WriteEndElement ();
			}
		}
	}
}
